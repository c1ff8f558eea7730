/*
 * Shows a support window with three actions: it opens the online manual in the default browser,
 * starts a new mail message through a mailto link, and packs recent log files plus a short system
 * summary into a temporary ZIP that the user can mail or save. The constructor builds the controls
 * first and then fills three read-only boxes from IDLicense. The share button awaits
 * ShareLogWithDeveloper, which creates the ZIP, deletes it where needed and reports its own
 * errors; the click handler only manages the cursor and prevents a second run. All three icon
 * buttons share one set of mouse handlers that recolor their icon.
 */
using FontAwesome.Sharp;
using CyleRel.classes;
using CyleRel.Properties;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;

namespace CyleRel.forms
{
    public class set_support : Form
    {
        private Panel panel1;
        private Label lbl_condividi_log;
        private IconButton bCondividi;
        private IconButton bOpenManual;
        private Label label1;
        private Label label2;
        private IconButton bSendEmail;
        private Label label5;
        private Label label6;
        private Label label3;
        /// <summary>
        /// Read-only boxes for hardware identifiers. They and their captions start hidden, so the
        /// constructor fills in values that stay unseen unless Visible is changed.
        /// </summary>
        private TextBoxExt lblBios;
        private TextBoxExt lblHardDisk;
        private TextBoxExt lblMotherboard;

        /// <summary>
        /// Runs after InitializeComponent, so the title set here replaces the one the designer code
        /// assigns.
        /// </summary>
        void Traduci()
        {
            this.Text = "Support";
        }

        private IContainer components = null;

        /// <summary>
        /// InitializeComponent must come first, because the text boxes written below are null until
        /// it creates them.
        /// </summary>
        public set_support()
        {
            InitializeComponent();
            Traduci();
            lblBios.Text = IDLicense.GetBiosId();
            lblHardDisk.Text = IDLicense.GetDiskIdWith12Chars();
            lblMotherboard.Text = IDLicense.GetMotherboardId();
        }

        /// <summary>
        /// Crea un archivo ZIP con los logs y abre el cliente de correo para enviarlo al desarrollador
        /// </summary>
        private async Task<bool> ShareLogWithDeveloper(string emailDestinatario = "support@helpdesk.example")
        {
            // The whole method, dialogs and file work included, is wrapped so that any failure
            // shows a message box and returns false instead of reaching the awaiting click
            // handler.
            try
            {
                // La ruta del archivo de log principal
                string logDirectory = Path.GetDirectoryName(Path.Combine(globals.app_path, globals.LogErrorFile));

                // Crear un archivo ZIP temporal con todos los logs
                string zipFilePath = Path.Combine(Path.GetTempPath(), $"VelmeTra_Logs_{DateTime.Now:yyyyMMdd_HHmmss}.zip");

                // The archive is created in the temp folder under a timestamped name. It is closed
                // when this block ends, which completes the ZIP before it is copied or its path is
                // shown.
                using (var zipArchive = System.IO.Compression.ZipFile.Open(zipFilePath, System.IO.Compression.ZipArchiveMode.Create))
                {
                    // Añadir todos los archivos de log de los últimos 3 meses
                    DirectoryInfo dirInfo = new DirectoryInfo(logDirectory);
                    // Only *.log files directly in the error log's directory, not its subfolders,
                    // are included, and only if last written within three months of now. A file
                    // last written four months ago is skipped. If none match, the ZIP still holds
                    // the system summary.
                    var logFiles = dirInfo.GetFiles("*.log")
                        .Where(f => f.LastWriteTime > DateTime.Now.AddMonths(-3))
                        .ToList();

                    foreach (var file in logFiles)
                    {
                        // Crear entrada en el archivo ZIP
                        zipArchive.CreateEntryFromFile(file.FullName, file.Name);
                    }

                    // Añadir un archivo de información del sistema
                    string systemInfoPath = Path.Combine(Path.GetTempPath(), "SystemInfo.txt");
                    // The writer is disposed before the next step so the text is flushed and the
                    // file released before it is read into the archive.
                    using (var writer = new StreamWriter(systemInfoPath))
                    {
                        writer.WriteLine($"Software Version: {Application.ProductVersion}");
                        writer.WriteLine($"Operating System: {Environment.OSVersion}");
                        writer.WriteLine($"Machine Name: {Environment.MachineName}");
                        writer.WriteLine($"User: {Environment.UserName}");
                        writer.WriteLine($"Date: {DateTime.Now}");
                        writer.WriteLine($".NET Version: {Environment.Version}");
                    }
                    zipArchive.CreateEntryFromFile(systemInfoPath, "SystemInfo.txt");
                    // The summary is only a staging file, so it is removed once it has been copied
                    // into the archive.
                    File.Delete(systemInfoPath);
                }

                // Mostrar dialogo para enviar por email o guardar
                MessageBoxAdv.MessageBoxStyle = MessageBoxAdv.Style.Metro;
                DialogResult dialogResult = MessageBoxAdv.Show(
                    "Il file di log è stato creato. Vuoi inviarlo via email o salvarlo sul tuo computer?",
                    "Condivisione Log",
                    MessageBoxButtons.YesNoCancel,
                    MessageBoxIcon.Question);

                // Yes hands off to the mail client and No offers a save location. Cancel, or any
                // other result, falls through to the cleanup below.
                if (dialogResult == DialogResult.Yes) // Enviar por email
                {
                    // Abrir cliente de correo con mensaje predefinido
                    string subject = "VelmeTra Log Report";
                    string body = "Log data";

                    // Crear un enlace mailto con el asunto y cuerpo predefinidos
                    Process.Start(new ProcessStartInfo
                    {
                        FileName = "mailto:" + emailDestinatario + "?subject=" + subject + "&body=" + body,
                        UseShellExecute = true
                    });

                    // Esperar un segundo para que se abra el cliente de correo
                    await Task.Delay(1000);

                    // Mostrar mensaje informativo sobre el archivo adjunto
                    MessageBoxAdv.Show(
                        $"Per favore, allega il file seguente all'email:\n{zipFilePath}",
                        "Allega File Log",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);

                    // Abrir la carpeta que contiene el archivo zip
                    Process.Start("explorer.exe", $"/select,\"{zipFilePath}\"");

                    // In this branch the ZIP stays in the temp folder, because the user must
                    // attach it by hand from the Explorer window opened above.
                    return true;
                }
                else if (dialogResult == DialogResult.No) // Guardar como archivo
                {
                    // Guardar el archivo zip en una ubicación seleccionada por el usuario
                    SaveFileDialog saveDialog = new SaveFileDialog
                    {
                        Filter = "Zip Files (*.zip)|*.zip",
                        FileName = Path.GetFileName(zipFilePath),
                        Title = "Salva file di log"
                    };

                    if (saveDialog.ShowDialog() == DialogResult.OK)
                    {
                        // Overwrite is allowed, so an existing file at the chosen path is
                        // replaced. The temp copy is deleted only after the copy succeeds.
                        File.Copy(zipFilePath, saveDialog.FileName, true);
                        File.Delete(zipFilePath);

                        MessageBoxAdv.Show(
                            $"File di log salvato in:\n{saveDialog.FileName}\n\nPuoi inviarlo via email a {emailDestinatario}",
                            "Log Salvato",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information);

                        return true;
                    }
                }

                // Si el usuario canceló, eliminar el archivo temporal
                if (File.Exists(zipFilePath))
                {
                    // Reached on Cancel or when the save dialog is dismissed, so those paths leave
                    // no temporary ZIP behind.
                    File.Delete(zipFilePath);
                }

                // false means the log was neither handed to the mail client nor saved.
                return false;
            }
            catch (Exception ex)
            {
                MessageBoxAdv.Show(
                    "Si è verificato un errore durante la condivisione dei log: " + ex.Message,
                    "Errore",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);

                return false;
            }
        }

        /// <summary>
        /// Evento para el botón de compartir logs
        /// </summary>
        private async void bCondividi_Click(object sender, EventArgs e)
        {
            // Mostrar indicador de espera mientras se prepara el archivo
            this.Cursor = Cursors.WaitCursor;
            // Disabling the button stops a second share from starting while the first is still
            // awaited. The finally block re-enables it and restores the cursor even if the call
            // throws.
            bCondividi.Enabled = false;

            try
            {
                // Compartir log con el desarrollador
                await ShareLogWithDeveloper();
            }
            finally
            {
                // Restaurar cursor y estado del botón
                bCondividi.Enabled = true;
                this.Cursor = Cursors.Default;
            }
        }

        private void bDeselectAll_MouseDown(object sender, MouseEventArgs e)
        {
            // These four handlers are wired to the manual, mail and share buttons, and the pattern
            // check ignores any other sender. MouseDown shows the strong highlight and hover shows
            // the light one. MouseUp and MouseLeave both return the icon to its resting color.
            if (sender is IconButton btn)
            {
                btn.IconColor = globals.ralmetec_highlight_orange_color;
            }
        }

        private void bDeselectAll_MouseUp(object sender, MouseEventArgs e)
        {
            if (sender is IconButton btn)
            {
                btn.IconColor = Color.WhiteSmoke;
            }
        }

        private void bDeselectAll_MouseHover(object sender, EventArgs e)
        {
            if (sender is IconButton btn)
            {
                btn.IconColor = globals.ralmetec_orange_light_color;
            }
        }

        private void bDeselectAll_MouseLeave(object sender, EventArgs e)
        {
            if (sender is IconButton btn)
            {
                btn.IconColor = Color.WhiteSmoke;
            }
        }

        private void bSendEmail_Click(object sender, EventArgs e)
        {
            try
            {
                string recipient = "support@helpdesk.example";
                // Escaping turns spaces into %20 so the mail client reads the subject intact. The
                // empty body escapes to an empty string.
                string subject = Uri.EscapeDataString("VelmeTra Support Request");
                string body = Uri.EscapeDataString("");
                string mailtoLink = $"mailto:{recipient}?subject={subject}&body={body}";

                Process.Start(new ProcessStartInfo
                {
                    FileName = mailtoLink,
                    UseShellExecute = true
                });
            }
            catch (Exception ex)
            {
                MessageBoxAdv.Show(resource.errore + ": " + ex.Message, resource.errore, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void bOpenManual_Click(object sender, EventArgs e)
        {
            string url = "https://docs.example/doc/main/race_manager/1_introduction/";

            try
            {
                // The URL is passed as the file name so the shell opens it with the system's
                // default handler. A failure to launch is reported in a plain message box.
                var psi = new ProcessStartInfo
                {
                    FileName = url,
                    UseShellExecute = true // Required for .NET Core/5+
                };
                Process.Start(psi);
            }
            catch (Exception ex)
            {
                MessageBox.Show(resource.errore + ": " + ex.Message);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components is non-null only if designer components were created. Controls added to
            // the form are disposed through base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Suspends layout while every control is configured and added to panel1, which fills the
        /// 451×450 client area. Only the manual and mail rows start visible; the share row and the
        /// hardware rows are hidden. The three text boxes are bracketed by BeginInit/EndInit so
        /// their property settings take effect together.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.lblBios = new TextBoxExt();
            this.lblHardDisk = new TextBoxExt();
            this.lblMotherboard = new TextBoxExt();
            this.label5 = new Label();
            this.label6 = new Label();
            this.label3 = new Label();
            this.bSendEmail = new IconButton();
            this.label2 = new Label();
            this.bOpenManual = new IconButton();
            this.label1 = new Label();
            this.bCondividi = new IconButton();
            this.lbl_condividi_log = new Label();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)(this.lblBios)).BeginInit();
            ((ISupportInitialize)(this.lblHardDisk)).BeginInit();
            ((ISupportInitialize)(this.lblMotherboard)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.FromArgb(120, 120, 120);
            this.panel1.Controls.Add(this.lblBios);
            this.panel1.Controls.Add(this.lblHardDisk);
            this.panel1.Controls.Add(this.lblMotherboard);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.bSendEmail);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.bOpenManual);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.bCondividi);
            this.panel1.Controls.Add(this.lbl_condividi_log);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(451, 450);
            this.panel1.TabIndex = 0;
            // 
            // lblBios
            // 
            this.lblBios.BeforeTouchSize = new Size(217, 22);
            this.lblBios.BorderColor = Color.FromArgb(209, 211, 212);
            this.lblBios.BorderStyle = BorderStyle.FixedSingle;
            this.lblBios.FocusBorderColor = Color.FromArgb(234, 113, 37);
            this.lblBios.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point);
            this.lblBios.Location = new Point(222, 247);
            this.lblBios.Name = "lblBios";
            this.lblBios.ReadOnly = true;
            this.lblBios.Size = new Size(217, 22);
            this.lblBios.Style = TextBoxExt.theme.Metro;
            this.lblBios.TabIndex = 76;
            this.lblBios.ThemeName = "Metro";
            this.lblBios.Visible = false;
            // 
            // lblHardDisk
            // 
            this.lblHardDisk.BeforeTouchSize = new Size(217, 22);
            this.lblHardDisk.BorderColor = Color.FromArgb(209, 211, 212);
            this.lblHardDisk.BorderStyle = BorderStyle.FixedSingle;
            this.lblHardDisk.FocusBorderColor = Color.FromArgb(234, 113, 37);
            this.lblHardDisk.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point);
            this.lblHardDisk.Location = new Point(222, 219);
            this.lblHardDisk.Name = "lblHardDisk";
            this.lblHardDisk.ReadOnly = true;
            this.lblHardDisk.Size = new Size(217, 22);
            this.lblHardDisk.Style = TextBoxExt.theme.Metro;
            this.lblHardDisk.TabIndex = 75;
            this.lblHardDisk.ThemeName = "Metro";
            this.lblHardDisk.Visible = false;
            // 
            // lblMotherboard
            // 
            this.lblMotherboard.BeforeTouchSize = new Size(217, 22);
            this.lblMotherboard.BorderColor = Color.FromArgb(209, 211, 212);
            this.lblMotherboard.BorderStyle = BorderStyle.FixedSingle;
            this.lblMotherboard.FocusBorderColor = Color.FromArgb(234, 113, 37);
            this.lblMotherboard.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point);
            this.lblMotherboard.Location = new Point(222, 191);
            this.lblMotherboard.Name = "lblMotherboard";
            this.lblMotherboard.ReadOnly = true;
            this.lblMotherboard.Size = new Size(217, 22);
            this.lblMotherboard.Style = TextBoxExt.theme.Metro;
            this.lblMotherboard.TabIndex = 74;
            this.lblMotherboard.ThemeName = "Metro";
            this.lblMotherboard.Visible = false;
            // 
            // label5
            // 
            this.label5.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point);
            this.label5.ForeColor = Color.White;
            this.label5.Location = new Point(13, 248);
            this.label5.Name = "label5";
            this.label5.Size = new Size(196, 20);
            this.label5.TabIndex = 71;
            this.label5.Text = "Bios:";
            this.label5.TextAlign = ContentAlignment.MiddleRight;
            this.label5.Visible = false;
            // 
            // label6
            // 
            this.label6.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point);
            this.label6.ForeColor = Color.White;
            this.label6.Location = new Point(13, 220);
            this.label6.Name = "label6";
            this.label6.Size = new Size(196, 20);
            this.label6.TabIndex = 69;
            this.label6.Text = "Hard disk:";
            this.label6.TextAlign = ContentAlignment.MiddleRight;
            this.label6.Visible = false;
            // 
            // label3
            // 
            this.label3.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point);
            this.label3.ForeColor = Color.White;
            this.label3.Location = new Point(13, 192);
            this.label3.Name = "label3";
            this.label3.Size = new Size(196, 20);
            this.label3.TabIndex = 67;
            this.label3.Text = "Motherboard:";
            this.label3.TextAlign = ContentAlignment.MiddleRight;
            this.label3.Visible = false;
            // 
            // bSendEmail
            // 
            this.bSendEmail.BackColor = Color.FromArgb(120, 120, 120);
            this.bSendEmail.FlatAppearance.BorderSize = 0;
            this.bSendEmail.FlatAppearance.MouseDownBackColor = Color.FromArgb(120, 120, 120);
            this.bSendEmail.FlatAppearance.MouseOverBackColor = Color.FromArgb(120, 120, 120);
            this.bSendEmail.FlatStyle = FlatStyle.Flat;
            this.bSendEmail.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point);
            this.bSendEmail.ForeColor = Color.White;
            this.bSendEmail.IconChar = IconChar.Envelope;
            this.bSendEmail.IconColor = Color.WhiteSmoke;
            this.bSendEmail.IconFont = IconFont.Regular;
            this.bSendEmail.IconSize = 30;
            this.bSendEmail.Location = new Point(217, 82);
            this.bSendEmail.Name = "bSendEmail";
            this.bSendEmail.Size = new Size(35, 35);
            this.bSendEmail.TabIndex = 66;
            this.bSendEmail.TabStop = false;
            this.bSendEmail.TextAlign = ContentAlignment.MiddleLeft;
            this.bSendEmail.TextImageRelation = TextImageRelation.ImageAboveText;
            this.bSendEmail.UseVisualStyleBackColor = false;
            this.bSendEmail.Click += new EventHandler(this.bSendEmail_Click);
            this.bSendEmail.MouseDown += new MouseEventHandler(this.bDeselectAll_MouseDown);
            this.bSendEmail.MouseLeave += new EventHandler(this.bDeselectAll_MouseLeave);
            this.bSendEmail.MouseHover += new EventHandler(this.bDeselectAll_MouseHover);
            this.bSendEmail.MouseUp += new MouseEventHandler(this.bDeselectAll_MouseUp);
            // 
            // label2
            // 
            this.label2.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point);
            this.label2.ForeColor = Color.White;
            this.label2.Location = new Point(12, 89);
            this.label2.Name = "label2";
            this.label2.Size = new Size(196, 20);
            this.label2.TabIndex = 65;
            this.label2.Text = "Write to us:";
            this.label2.TextAlign = ContentAlignment.MiddleRight;
            // 
            // bOpenManual
            // 
            this.bOpenManual.BackColor = Color.FromArgb(120, 120, 120);
            this.bOpenManual.FlatAppearance.BorderSize = 0;
            this.bOpenManual.FlatAppearance.MouseDownBackColor = Color.FromArgb(120, 120, 120);
            this.bOpenManual.FlatAppearance.MouseOverBackColor = Color.FromArgb(120, 120, 120);
            this.bOpenManual.FlatStyle = FlatStyle.Flat;
            this.bOpenManual.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point);
            this.bOpenManual.ForeColor = Color.White;
            this.bOpenManual.IconChar = IconChar.Book;
            this.bOpenManual.IconColor = Color.WhiteSmoke;
            this.bOpenManual.IconFont = IconFont.Regular;
            this.bOpenManual.IconSize = 26;
            this.bOpenManual.Location = new Point(217, 42);
            this.bOpenManual.Name = "bOpenManual";
            this.bOpenManual.Size = new Size(35, 35);
            this.bOpenManual.TabIndex = 64;
            this.bOpenManual.TabStop = false;
            this.bOpenManual.TextAlign = ContentAlignment.MiddleLeft;
            this.bOpenManual.TextImageRelation = TextImageRelation.ImageAboveText;
            this.bOpenManual.UseVisualStyleBackColor = false;
            this.bOpenManual.Click += new EventHandler(this.bOpenManual_Click);
            this.bOpenManual.MouseDown += new MouseEventHandler(this.bDeselectAll_MouseDown);
            this.bOpenManual.MouseLeave += new EventHandler(this.bDeselectAll_MouseLeave);
            this.bOpenManual.MouseHover += new EventHandler(this.bDeselectAll_MouseHover);
            this.bOpenManual.MouseUp += new MouseEventHandler(this.bDeselectAll_MouseUp);
            // 
            // label1
            // 
            this.label1.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point);
            this.label1.ForeColor = Color.White;
            this.label1.Location = new Point(12, 47);
            this.label1.Name = "label1";
            this.label1.Size = new Size(196, 20);
            this.label1.TabIndex = 63;
            this.label1.Text = "Online Manual:";
            this.label1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // bCondividi
            // 
            this.bCondividi.BackColor = Color.FromArgb(120, 120, 120);
            this.bCondividi.FlatAppearance.BorderSize = 0;
            this.bCondividi.FlatAppearance.MouseDownBackColor = Color.FromArgb(120, 120, 120);
            this.bCondividi.FlatAppearance.MouseOverBackColor = Color.FromArgb(120, 120, 120);
            this.bCondividi.FlatStyle = FlatStyle.Flat;
            this.bCondividi.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point);
            this.bCondividi.ForeColor = Color.White;
            this.bCondividi.IconChar = IconChar.ShareFromSquare;
            this.bCondividi.IconColor = Color.WhiteSmoke;
            this.bCondividi.IconFont = IconFont.Regular;
            this.bCondividi.IconSize = 30;
            this.bCondividi.Location = new Point(219, 124);
            this.bCondividi.Name = "bCondividi";
            this.bCondividi.Size = new Size(35, 35);
            this.bCondividi.TabIndex = 62;
            this.bCondividi.TabStop = false;
            this.bCondividi.TextAlign = ContentAlignment.MiddleLeft;
            this.bCondividi.TextImageRelation = TextImageRelation.ImageAboveText;
            this.bCondividi.UseVisualStyleBackColor = false;
            this.bCondividi.Visible = false;
            this.bCondividi.Click += new EventHandler(this.bCondividi_Click);
            this.bCondividi.MouseDown += new MouseEventHandler(this.bDeselectAll_MouseDown);
            this.bCondividi.MouseLeave += new EventHandler(this.bDeselectAll_MouseLeave);
            this.bCondividi.MouseHover += new EventHandler(this.bDeselectAll_MouseHover);
            this.bCondividi.MouseUp += new MouseEventHandler(this.bDeselectAll_MouseUp);
            // 
            // lbl_condividi_log
            // 
            this.lbl_condividi_log.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point);
            this.lbl_condividi_log.ForeColor = Color.White;
            this.lbl_condividi_log.Location = new Point(12, 130);
            this.lbl_condividi_log.Name = "lbl_condividi_log";
            this.lbl_condividi_log.Size = new Size(196, 20);
            this.lbl_condividi_log.TabIndex = 54;
            this.lbl_condividi_log.Text = "Share with VelmeTra:";
            this.lbl_condividi_log.TextAlign = ContentAlignment.MiddleRight;
            this.lbl_condividi_log.Visible = false;
            // 
            // set_support
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(451, 450);
            this.Controls.Add(this.panel1);
            this.Name = "set_support";
            this.Text = "Support";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize)(this.lblBios)).EndInit();
            ((ISupportInitialize)(this.lblHardDisk)).EndInit();
            ((ISupportInitialize)(this.lblMotherboard)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
