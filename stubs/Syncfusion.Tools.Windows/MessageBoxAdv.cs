// Stand-in for Syncfusion Syncfusion.Shared.Base (paid licence, not served): MessageBoxAdv and the
// theme enums of Syncfusion.Windows.Forms that src/ names. Show goes through MessageBox.Show and
// returns its DialogResult; the chosen style is only stored.
namespace Syncfusion.Windows.Forms;

public enum VisualStyle { Default, Metro, Office2016Colorful, Office2016White, Office2016DarkGray, Office2016Black }
public enum ButtonAppearance { Classic, Metro, Office2016Colorful }
public enum OfficeScrollBars { None, Office2007, Office2010, Metro, Office2016 }
public enum ScrollBarOffice2016ColorScheme { Colorful, White, Black, DarkGray }
public enum GridVisualStyles { SystemTheme, Metro, Office2016Colorful, Office2016White, Office2016DarkGray, Office2016Black }

public class MessageBoxAdv
{
    public enum Style { Default, Metro, MetroDark, Office2016Colorful, Office2016White, Office2016Black, Office2016BlackAlt, Office2016DarkGray, Windows10, VS2012, VS2012Dark, VS2012Light, Win8, Flat }

    /// <summary>Stored only: the stand-in always shows the system message box.</summary>
    public static Style MessageBoxStyle { get; set; }

    public static DialogResult Show(string text, string caption, MessageBoxButtons buttons) => MessageBox.Show(text, caption, buttons);
    public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => MessageBox.Show(text, caption, buttons, icon);
}
