/*
 * The main window: a left navigation list, a header with clock and current page title, a footer of
 * status indicators, and a panel that holds one embedded child form at a time. The constructor
 * keeps the window transparent, builds the controls and shows the splash modally. The splash's
 * closing handler runs the privacy check and the license calculation, refreshes the indicators and
 * shows the window, and main_Load later makes it opaque. Navigation clicks go through
 * ActivateButton or ActivateButtonSettings, which share currentBtn and leftborderBtn with
 * DisableButton, and then through OpenChildForm. Closing a child form refreshes the indicators
 * again.
 */
using FontAwesome.Sharp;
using CyleRel.classes;
using CyleRel.forms;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;
using System.Diagnostics;
using System.Threading;
using System.Runtime.InteropServices;
using System.Drawing.Drawing2D;
using Syncfusion.WinForms.Controls;
using AutoUpdaterDotNET;

namespace CyleRel
{
    public partial class main : Form
    {
        [DllImport("user32.DLL", EntryPoint = "ReleaseCapture")]
        private extern static void ReleaseCapture();
        [DllImport("user32.DLL", EntryPoint = "SendMessage")]
        private extern static void SendMessage(IntPtr hWnd, int wMsg, int wParam, int lParam);

        public main()
        {
            // Opacity 0 keeps the window invisible while the splash and the startup checks run;
            // main_Load raises it at the end.
            Opacity = 0;
            

            InitializeComponent();
            // Traduci must run after InitializeComponent because it overwrites designer texts, for
            // example giving bRace the resource text eventi and bCards the text "Database".
            Traduci();

            WindowState=FormWindowState.Maximized;

            this.bLogin.Paint += BLogin_Paint;

            btnMenu.GotFocus += bReduce_GotFocus;
            btnMenu.LostFocus += bReduce_LostFocus;

            // ShowDialog blocks until the splash closes, but Splash_FormClosing is async void.
            // Only its part before the first await, the privacy dialog, is sure to finish before
            // the constructor continues; the license result and the call to Show can arrive later.
            splash s = new splash();
            s.FormClosing += Splash_FormClosing;
            s.ShowDialog();

            // The 5x47 strip matches the 47-pixel height of the navigation buttons. It is the
            // active-item marker that the Activate methods move and recolor.
            leftborderBtn = new Panel();
            leftborderBtn.Size = new Size(5, 47);
            pnlList.Controls.Add(leftborderBtn);
            
            // The assembly version is kept in globals for other code and shown in the footer.
            globals.sw_version = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            lblSwVersion.Text = globals.sw_version;
            // CollapseMenu toggles on the current width, not on the setting. The designer width is
            // 190, and 190 > 170, so a saved true shrinks the list to 80 at startup.
            if (CyleRel.Properties.Settings.Default.main_bar_expanded)
            {
                CollapseMenu();

            }
            CheckForUpdate();

        }
        /// <summary>
        /// AutoUpdater.Start checks the update descriptor at the configured URL. Only exceptions
        /// thrown during this call are caught, and they are logged, not shown.
        /// </summary>
        public void CheckForUpdate()
        {
            try
            {
                AutoUpdater.Icon = CyleRel.Properties.Resources.logo_64x64;
                AutoUpdater.TopMost = true;
                string url = CyleRel.Properties.Settings.Default.update_check_url;
                AutoUpdater.Start(url);
            }
            catch (Exception ex)
            {
                globals.log.Error("update sw: " + ex.Message);
            }
        }
        
        
        
        /// <summary>
        /// Both focus handlers set the same dark panel color, so focusing the menu button never
        /// changes how it looks.
        /// </summary>
        private void bReduce_LostFocus(object sender, EventArgs e)
        {
            btnMenu.BackColor = Color.FromArgb(33, 33, 33);
        }

        private void bReduce_GotFocus(object sender, EventArgs e)
        {
            btnMenu.BackColor = Color.FromArgb(33, 33, 33); ;
        }

        /// <summary>
        /// The button's Region is reshaped on every paint. With a 40x40 button the inset rectangle
        /// is (1,1,38,38), and the 40-pixel arc diameter is wider than 38, so the arcs overlap and
        /// the region comes out roughly circular.
        /// </summary>
        private void BLogin_Paint(object sender, PaintEventArgs e)
        {

            int radius = 20;

            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            
            Rectangle r = new Rectangle(bLogin.ClientRectangle.X + 1, bLogin.ClientRectangle.Y + 1, bLogin.ClientRectangle.Width - 2, bLogin.ClientRectangle.Height - 2);

           
            bLogin.Region = new Region(GetRoundedRect(r, radius));

            // The second path is inset one more pixel and drawn with a transparent pen, so it
            // leaves no visible mark.
            r = new Rectangle(r.X + 1, r.Y + 1, r.Width - 2, r.Height - 2);
            e.Graphics.DrawPath(new Pen(Color.Transparent), GetRoundedRect(r, radius));
        }

        /// <summary>
        /// Builds a closed path of four quarter arcs, each 2*radius square, at the corners. For
        /// example, bounds (0,0,100,50) with radius 10 puts the arc boxes at (0,0), (80,0), (80,30)
        /// and (0,30). A radius of 0 returns a plain rectangle.
        /// </summary>
        private GraphicsPath GetRoundedRect(Rectangle bounds, Int32 radius)
        {
            Int32 diameter = radius * 2;
            Size sz = new Size(diameter, diameter);
            Rectangle arc = new Rectangle(bounds.Location, sz);
            GraphicsPath path = new GraphicsPath();
            if (radius == 0)
            {
                path.AddRectangle(bounds);
                return path;
            }
            
            // top left arc  
            path.AddArc(arc, 180, 90);
            // One arc rectangle is moved rather than recreated: X to the right edge, then Y to the
            // bottom, then X back, visiting the corners clockwise so the joining lines become the
            // straight edges.
            arc.X = bounds.Right - diameter;

            // top right arc  
            path.AddArc(arc, 270, 90);
            arc.Y = bounds.Bottom - diameter;

            // bottom right arc  
            path.AddArc(arc, 0, 90);
            arc.X = bounds.Left;

            // bottom left arc 
            path.AddArc(arc, 90, 90);

            // CloseFigure adds the final left edge from the bottom-left arc back to the start
            // point.
            path.CloseFigure();

            return path;
        }



        private async void Splash_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The setting is checked again after the dialog, so privacy_policy must set it for the
            // app to continue. If it is still false, the whole process exits with code 0.
            if (!CyleRel.Properties.Settings.Default.privacy_accepted)
            {
                privacy_policy priv = new privacy_policy();
                priv.ShowDialog();

                if (!CyleRel.Properties.Settings.Default.privacy_accepted)
                {
                    System.Environment.Exit(0);
                }
            }
            try
            {
                // A failed license calculation is swallowed, leaving globals.is_demo at whatever
                // value it already had.
                globals.is_demo = await IDLicense.CalculateLicense();
            }
            catch (Exception)
            {
            }

            UpdateSegnali();

            this.Show();
        }
        /// <summary>
        /// Maps global account state onto the footer indicators. A non-empty live token shows the
        /// globe icon and hides the live login button, and an empty one does the reverse. Passing
        /// null to SetToolTip removes a tooltip.
        /// </summary>
        private void UpdateSegnali()
        {
            if (globals.live_token != "")
            {
                iconLive.Visible = true;
                toolTip1.SetToolTip(iconLive, Properties.resource.main_account_connected + " live.timingservice.example");
                
                bLoginLive.Visible = false;
            }
            else
            { 
                iconLive.Visible = false;
                toolTip1.SetToolTip(iconLive, null);
                bLoginLive.Visible = true;
            }


            // The official-timer icon appears only when there is a cloud token and the official
            // flag is set. Without a token the flag is also cleared and saved as "0" through
            // UpdateAccountSettings, so the official state cannot persist while logged out.
            if (globals.cloud_token != "")
            {
                iconCloud.Visible = true;
                toolTip1.SetToolTip(iconCloud, Properties.resource.main_account_connected + " cloud.timingservice.example");
                if (globals.cloud_official_timer)
                {
                    iconOfficialId.Visible = true;
                    toolTip1.SetToolTip(iconOfficialId, "Official Timer");
                }
                else
                {
                    iconOfficialId.Visible = false;
                    toolTip1.SetToolTip(iconOfficialId, null);


                }
            }
            else
            { 
                iconCloud.Visible = false;
                toolTip1.SetToolTip(iconCloud, null);


                globals.UpdateAccountSettings("CloudOfficialTimer", "0");
                globals.cloud_official_timer = false;
                iconOfficialId.Visible = false;
                toolTip1.SetToolTip(iconOfficialId, null);

            }

            // Demo mode shows the warning label and icon. A licensed state shows the certificate
            // icon with a tooltip that joins the expiry text and globals.expire_date.
            lblDemo.Visible = globals.is_demo;
            iconWarningDemo.Visible=globals.is_demo;

            iconCertificate.Visible = !globals.is_demo;


            if (globals.is_demo)
            {
                toolTip1.SetToolTip(iconCertificate, null);
            }
            else
            {
                toolTip1.SetToolTip(iconCertificate, Properties.resource.main_license_expire+globals.expire_date);
            }
        }
        /// <summary>
        /// Restores the previous button first, then highlights the sender and moves the marker to
        /// x=0 at the sender's Y. The marker is anchored to the top like the top-docked buttons,
        /// and the sender's icon is copied to the header. A null sender does nothing, and a sender
        /// that is not an IconButton throws on the cast.
        /// </summary>
        private void ActivateButton(object senderBtn, Color color)
        {

            if (senderBtn != null)
            {
                DisableButton();
                //Button
                currentBtn = (IconButton)senderBtn;
                currentBtn.BackColor = globals.form_bg_color;
                currentBtn.ForeColor = color;
                currentBtn.IconColor = globals.ralmetec_highlight_orange_color;
                //Left border button
                leftborderBtn.BackColor = globals.ralmetec_highlight_orange_color;
                leftborderBtn.Location = new Point(0, currentBtn.Location.Y);
                leftborderBtn.Anchor = AnchorStyles.Top | AnchorStyles.Left;
                leftborderBtn.Visible = true;
                leftborderBtn.BringToFront();
                //Current Child Form Icon
                iconCurrentChildForm.IconChar = currentBtn.IconChar;
                iconCurrentChildForm.IconColor = Color.White;
            }
        }

        /// <summary>
        /// Same as ActivateButton, except the marker is anchored to the bottom because bSettings is
        /// docked to the bottom. Its gap to the bottom edge, and so its alignment with the button,
        /// then survives resizing.
        /// </summary>
        private void ActivateButtonSettings(object senderBtn, Color color)
        {

            if (senderBtn != null)
            {
                DisableButton();
                //Button
                currentBtn = (IconButton)senderBtn;
                currentBtn.BackColor = globals.form_bg_color;
                currentBtn.ForeColor = color;
                currentBtn.IconColor = globals.ralmetec_highlight_orange_color;
                //Left border button
                leftborderBtn.BackColor = globals.ralmetec_highlight_orange_color;
                leftborderBtn.Location = new Point(0, currentBtn.Location.Y);
                leftborderBtn.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;
                leftborderBtn.Visible = true;
                leftborderBtn.BringToFront();
                //Current Child Form Icon
                iconCurrentChildForm.IconChar = currentBtn.IconChar;
                iconCurrentChildForm.IconColor = Color.White;
            }
        }

        /// <summary>
        /// Returns the previous button to the idle look. Image alignment follows the list width:
        /// 190 (expanded) gives MiddleLeft and 80 (collapsed) gives MiddleCenter. The marker is
        /// only recolored to black, not hidden, until the next activation moves it.
        /// </summary>
        private void DisableButton()
        {
            if (currentBtn != null)
            {
                currentBtn.BackColor = globals.ralmetec_black_color;
                currentBtn.ForeColor = Color.White;
                currentBtn.IconColor = globals.ralmetec_highlight_orange_color;
                currentBtn.TextImageRelation = TextImageRelation.ImageBeforeText;
                if (pnlList.Width > 170)
                {
                    currentBtn.ImageAlign = ContentAlignment.MiddleLeft;
                }
                else
                {
                    currentBtn.ImageAlign = ContentAlignment.MiddleCenter;
                }

                leftborderBtn.BackColor = globals.ralmetec_black_color;
            }
        }



        /// <summary>
        /// Keeps exactly one embedded child. Closing the previous child fires its
        /// ChildForm_FormClosing, which refreshes the indicators. TopLevel must be false before a
        /// form can be added to a panel's controls, and the new child's close handler is attached
        /// after Show.
        /// </summary>
        private void OpenChildForm(Form childForm)
        {
            //open only form
            if (currentChildForm != null)
            {
                currentChildForm.Close();
            }
            currentChildForm = childForm;

            //Open form inside panel
            childForm.TopLevel = false;
            childForm.FormBorderStyle = FormBorderStyle.None;
            childForm.Dock = DockStyle.Fill;
            pnlChildForm.Controls.Add(childForm);
            pnlChildForm.Tag = childForm;
            pnlChildForm.AutoScroll = true;
            childForm.BringToFront();
            childForm.Show();

            childForm.FormClosing += ChildForm_FormClosing;

            lblTitleChildForm.Text = childForm.Text;

        }
        /// <summary>
        /// Only a closing child named form_settings triggers a license recalculation before the
        /// refresh. Because the handler is async, UpdateSegnali runs after that await finishes. Any
        /// exception, including a sender that is not a Form, is swallowed.
        /// </summary>
        private async void ChildForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                Form f = sender as Form;
                if (f.Name== "form_settings")
                {
                    bool lic = await IDLicense.CalculateLicense();
                }
            }
            catch
            { 
            }
            UpdateSegnali();

        }

        /// <summary>
        /// Only highlights the button: the current child form stays in the panel. This button
        /// starts hidden in the designer.
        /// </summary>
        private void bIscrizioni_Click(object sender, EventArgs e)
        {
            ActivateButton(sender, Color.White);
        }

        /// <summary>
        /// Each click builds a new child instance, and OpenChildForm closes the previous one.
        /// </summary>
        private void bRace_Click(object sender, EventArgs e)
        {
            ActivateButton(sender, Color.White);
            OpenChildForm(new form_races());
        }



        

        private void bDispositivi_Click(object sender, EventArgs e)
        {
            ActivateButton(sender, Color.White);
            OpenChildForm(new form_devices());
        }

        /// <summary>
        /// Like bIscrizioni, this only highlights the button, and it also starts hidden.
        /// </summary>
        private void iconButton1_Click(object sender, EventArgs e)
        {
            ActivateButton(sender, Color.White);
        }

        private void bCards_Click(object sender, EventArgs e)
        {
            ActivateButton(sender, Color.White);
            OpenChildForm(new form_tesseramenti());
        }

        private void bSettings_Click(object sender, EventArgs e)
        {
            ActivateButtonSettings(sender, Color.White);
            OpenChildForm(new form_settings());
        }

        /// <summary>
        /// The log trigger state in the database is set from the setting each time the form loads.
        /// Opacity is then raised; any value above 1 is clamped to fully opaque.
        /// </summary>
        private async void main_Load(object sender, EventArgs e)
        {
            if (Properties.Settings.Default.flag_abilita_log_iscrizioni)
            {
                await db_ralmetec.AbilitaDisabilitaTriggerLog(true);
            }
            else { await db_ralmetec.AbilitaDisabilitaTriggerLog(false); }
            
            this.Opacity = 100;


        }

        /// <summary>
        /// The timer fires every 4000 ms, so the clock can lag a minute change by up to 4 seconds.
        /// Each tick starts two short-lived threads whose text is marshalled back by the Write*Safe
        /// methods. The formats give, for example, "Mon, 13 Mar 2023" (day and month names depend
        /// on the current culture) and "14:05".
        /// </summary>
        private async void t_update_time_Tick(object sender, EventArgs e)
        {
            ThreadStart threadParameters = null;
            threadParameters = new ThreadStart(() => {
                WriteDateSafe(DateTime.Now.ToString("ddd, dd MMM yyy"));
            });
            Thread thread = new Thread(threadParameters);
            thread.Start();


            ThreadStart threadParameters1 = null;
            threadParameters1 = new ThreadStart(() => {
                WriteTimeSafe(DateTime.Now.ToString("HH:mm"));
            });
            Thread thread1 = new Thread(threadParameters1);
            thread1.Start();
        }
        /// <summary>
        /// From a worker thread InvokeRequired is true, so the method calls itself again on the UI
        /// thread through a blocking Invoke, and that second pass sets the text.
        /// </summary>
        public void WriteDateSafe(string text)
        {
            if (lbl_date_now.InvokeRequired)
            {
                Action d = () => { WriteDateSafe(text); };
                lbl_date_now.Invoke(d);
            }
            else lbl_date_now.Text = text;
        }
        public void WriteTimeSafe(string text)
        {
            if (lbl_time_now.InvokeRequired)
            {
                Action d = () => { WriteTimeSafe(text); };
                lbl_time_now.Invoke(d);
            }
            else lbl_time_now.Text = text;
        }
        /// <summary>
        /// Only closes started by the user ask for confirmation; answering No cancels the close.
        /// Other close reasons, such as a Windows shutdown, skip the prompt.
        /// </summary>
        private void main_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                DialogResult dialog = MessageBox.Show(CyleRel.Properties.resource.frm_main_close_msg, CyleRel.Properties.resource.frm_main_close_int, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dialog == System.Windows.Forms.DialogResult.No)
                {
                    e.Cancel = true;
                }

            }
        }



        #region bottoni di expand/compress modificati
        /// <summary>
        /// Pressing and releasing the menu button keep its background at the panel color, matching
        /// the focus handlers.
        /// </summary>
        private void bReduce_MouseDown(object sender, MouseEventArgs e)
        {
            IconButton i = (IconButton)sender;
            i.BackColor = Color.FromArgb(33, 33, 33);
        }

        private void bReduce_MouseUp(object sender, MouseEventArgs e)
        {
            IconButton i = (IconButton)sender;
            i.BackColor = Color.FromArgb(33, 33, 33);
        }
        /// <summary>
        /// Switches between a list 80 wide with icons only and one 190 wide with labels. Only
        /// direct children of pnlList are touched, so btnMenu, which sits inside panel1, keeps its
        /// look. Labels are restored by looking up each button's Tag as a resource key: bRace's Tag
        /// "b_race" gives its text, and a key with no entry gives a null text.
        /// </summary>
        private void CollapseMenu()
        {
            if (this.pnlList.Width > 170)
            {
                pnlList.Width = 80;
                picLogoRalmetec.Visible = true;
                picLogoRalmetec.Size = new System.Drawing.Size(40, 40);
                picLogoRalmetec.Image = CyleRel.Properties.Resources.logo_ralmetec;
                btnMenu.Dock=DockStyle.Right;

                foreach (Button menuButton in pnlList.Controls.OfType<Button>())
                {
                    menuButton.Text = "";
                    menuButton.ImageAlign = ContentAlignment.TopCenter;
                    menuButton.Padding = new Padding(0);
                }
            }
            else
            {
                this.pnlList.Width = 190;
                picLogoRalmetec.Visible = true;
                picLogoRalmetec.Size = new System.Drawing.Size(140, 59);
                picLogoRalmetec.Image = CyleRel.Properties.Resources.banner_ralmetec;
                btnMenu.Dock = DockStyle.None;
                foreach (Button menuButton in pnlList.Controls.OfType<Button>())
                {
                    menuButton.Text = Properties.resource.ResourceManager.GetString(menuButton.Tag.ToString());
                    menuButton.ImageAlign = ContentAlignment.MiddleLeft;
                    menuButton.Padding = new Padding(10, 0, 0, 0);
                }
            }
        }
        /// <summary>
        /// The flag is flipped and saved before toggling, so at the next start the constructor
        /// collapses the list again whenever the saved value is true.
        /// </summary>
        private void btnMenu_Click(object sender, EventArgs e)
        {
            CyleRel.Properties.Settings.Default.main_bar_expanded = !CyleRel.Properties.Settings.Default.main_bar_expanded;
            CyleRel.Properties.Settings.Default.Save();
            CollapseMenu();
        }
        #endregion

        /// <summary>
        /// UseShellExecute lets the shell open the manual URL in the default handler. Any failure
        /// is shown in a message box.
        /// </summary>
        private void bOpenMan_Click(object sender, EventArgs e)
        {
            string targetURL = "https://www.timingservice.example/doc/main/race_manager/1_introduction/";
            try
            {
                ProcessStartInfo sInfo = new ProcessStartInfo(targetURL)
                {
                    UseShellExecute = true,
                };
                Process.Start(sInfo);
            }
            catch (Exception ex)
            {
                MessageBox.Show(Properties.resource.errore + ": " + ex.Message);
            }
        }
        /// <summary>
        /// Together, the four footer handlers give icon feedback: hover turns it light gray, press
        /// turns it gray, and release or leave restore WhiteSmoke. The as-cast ignores senders that
        /// are not IconButtons.
        /// </summary>
        private void bBottom_MouseDown(object sender, MouseEventArgs e)
        {
            IconButton ib = sender as IconButton;
            if (ib != null)
            {
                ib.IconColor = Color.Gray;
            }
        }

        private void bBottom_MouseUp(object sender, MouseEventArgs e)
        {
            IconButton ib = sender as IconButton;
            if (ib != null)
            {
                ib.IconColor = Color.WhiteSmoke;
            }
        }

        private void bBottom_MouseHover(object sender, EventArgs e)
        {
            IconButton ib = sender as IconButton;
            if (ib != null)
            {
                ib.IconColor = Color.LightGray;
            }
        }

        private void bBottom_MouseLeave(object sender, EventArgs e)
        {
            IconButton ib = sender as IconButton;
            if (ib != null)
            {
                ib.IconColor = Color.WhiteSmoke;
            }
        }

        /// <summary>
        /// The live login dialog is modal. Its closing refreshes the indicators, so a token
        /// obtained there shows the globe icon and hides this button.
        /// </summary>
        private void bLoginLive_Click(object sender, EventArgs e)
        {
            login_live log = new login_live();
            log.FormClosing += Log_live_FormClosing;
            log.ShowDialog();
        }
        private void Log_live_FormClosing(object sender, FormClosingEventArgs e)
        {
            UpdateSegnali();
        }
    }
}
