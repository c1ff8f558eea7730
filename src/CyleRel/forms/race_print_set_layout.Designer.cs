namespace CyleRel.forms
{
    partial class race_print_set_layout
    {
        /// <summary>
        ///  Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Pulire le risorse in uso.
        /// </summary>
        /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione Windows Form

        /// <summary>
        ///  Metodo necessario per il supporto della finestra di progettazione. Non modificare
        ///  il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            pic3 = new PictureBox();
            bOpen3 = new FontAwesome.Sharp.IconButton();
            bOpen1 = new FontAwesome.Sharp.IconButton();
            pic1 = new PictureBox();
            bOpen2 = new FontAwesome.Sharp.IconButton();
            pic2 = new PictureBox();
            picRALMETEC = new PictureBox();
            panel1 = new Panel();
            label3 = new Label();
            bDelete3 = new FontAwesome.Sharp.IconButton();
            bDelete2 = new FontAwesome.Sharp.IconButton();
            bDelete1 = new FontAwesome.Sharp.IconButton();
            label5 = new Label();
            panel2 = new Panel();
            lbl_visualizza_distanza = new Label();
            bDistanza = new FontAwesome.Sharp.IconButton();
            lbl_visualizza_team = new Label();
            bTeam = new FontAwesome.Sharp.IconButton();
            lbl_visualizza_nome = new Label();
            bNome = new FontAwesome.Sharp.IconButton();
            lbl_visualizza_real_time = new Label();
            bRealTime = new FontAwesome.Sharp.IconButton();
            lbl_visualizza_distacco = new Label();
            bDistacco = new FontAwesome.Sharp.IconButton();
            lbl_visualizza_categoria = new Label();
            bCategoria = new FontAwesome.Sharp.IconButton();
            lbl_visualizza_media = new Label();
            bMedia = new FontAwesome.Sharp.IconButton();
            lbl_visualizza_sesso = new Label();
            bSesso = new FontAwesome.Sharp.IconButton();
            lbl_visualizza_n_giri = new Label();
            bNGiri = new FontAwesome.Sharp.IconButton();
            label1 = new Label();
            panel3 = new Panel();
            txtNotePrint = new Syncfusion.Windows.Forms.Tools.TextBoxExt();
            bApplica = new FontAwesome.Sharp.IconButton();
            label6 = new Label();
            label4 = new Label();
            txtTerzoTitolo = new Syncfusion.Windows.Forms.Tools.TextBoxExt();
            label2 = new Label();
            ((System.ComponentModel.ISupportInitialize)pic3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pic1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pic2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)picRALMETEC).BeginInit();
            panel1.SuspendLayout();
            panel2.SuspendLayout();
            panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)txtNotePrint).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtTerzoTitolo).BeginInit();
            SuspendLayout();
            // 
            // pic3
            // 
            pic3.BackColor = Color.White;
            pic3.Location = new Point(222, 104);
            pic3.Name = "pic3";
            pic3.Size = new Size(160, 52);
            pic3.SizeMode = PictureBoxSizeMode.Zoom;
            pic3.TabIndex = 0;
            pic3.TabStop = false;
            // 
            // bOpen3
            // 
            bOpen3.BackColor = SystemColors.Control;
            bOpen3.FlatAppearance.BorderSize = 0;
            bOpen3.FlatAppearance.MouseDownBackColor = Color.Transparent;
            bOpen3.FlatAppearance.MouseOverBackColor = Color.Transparent;
            bOpen3.FlatStyle = FlatStyle.Flat;            
            bOpen3.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point);
            bOpen3.ForeColor = Color.White;
            bOpen3.IconChar = FontAwesome.Sharp.IconChar.FolderOpen;
            bOpen3.IconColor = Color.Black;
            bOpen3.IconFont = FontAwesome.Sharp.IconFont.Regular;
            bOpen3.IconSize = 25;
            bOpen3.Location = new Point(197, 103);
            bOpen3.Name = "bOpen3";
            bOpen3.Size = new Size(20, 20);            
            bOpen3.TabIndex = 48;
            bOpen3.TabStop = false;
            bOpen3.TextAlign = ContentAlignment.MiddleLeft;
            bOpen3.TextImageRelation = TextImageRelation.ImageAboveText;
            bOpen3.UseVisualStyleBackColor = false;
            bOpen3.Click += bOpen3_Click;
            // 
            // bOpen1
            // 
            bOpen1.BackColor = SystemColors.Control;
            bOpen1.FlatAppearance.BorderSize = 0;
            bOpen1.FlatAppearance.MouseDownBackColor = Color.Transparent;
            bOpen1.FlatAppearance.MouseOverBackColor = Color.Transparent;
            bOpen1.FlatStyle = FlatStyle.Flat;            
            bOpen1.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point);
            bOpen1.ForeColor = Color.White;
            bOpen1.IconChar = FontAwesome.Sharp.IconChar.FolderOpen;
            bOpen1.IconColor = Color.Black;
            bOpen1.IconFont = FontAwesome.Sharp.IconFont.Regular;
            bOpen1.IconSize = 25;
            bOpen1.Location = new Point(6, 105);
            bOpen1.Name = "bOpen1";
            bOpen1.Size = new Size(20, 20);            
            bOpen1.TabIndex = 50;
            bOpen1.TabStop = false;
            bOpen1.TextAlign = ContentAlignment.MiddleLeft;
            bOpen1.TextImageRelation = TextImageRelation.ImageAboveText;
            bOpen1.UseVisualStyleBackColor = false;
            bOpen1.Click += bOpen1_Click;
            // 
            // pic1
            // 
            pic1.BackColor = Color.White;
            pic1.Location = new Point(31, 103);
            pic1.Name = "pic1";
            pic1.Size = new Size(160, 52);
            pic1.SizeMode = PictureBoxSizeMode.Zoom;
            pic1.TabIndex = 49;
            pic1.TabStop = false;
            // 
            // bOpen2
            // 
            bOpen2.BackColor = SystemColors.Control;
            bOpen2.FlatAppearance.BorderSize = 0;
            bOpen2.FlatAppearance.MouseDownBackColor = Color.Transparent;
            bOpen2.FlatAppearance.MouseOverBackColor = Color.Transparent;
            bOpen2.FlatStyle = FlatStyle.Flat;            
            bOpen2.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point);
            bOpen2.ForeColor = Color.White;
            bOpen2.IconChar = FontAwesome.Sharp.IconChar.FolderOpen;
            bOpen2.IconColor = Color.Black;
            bOpen2.IconFont = FontAwesome.Sharp.IconFont.Regular;
            bOpen2.IconSize = 25;
            bOpen2.Location = new Point(197, 29);
            bOpen2.Name = "bOpen2";
            bOpen2.Size = new Size(20, 20);            
            bOpen2.TabIndex = 52;
            bOpen2.TabStop = false;
            bOpen2.TextAlign = ContentAlignment.MiddleLeft;
            bOpen2.TextImageRelation = TextImageRelation.ImageAboveText;
            bOpen2.UseVisualStyleBackColor = false;
            bOpen2.Click += bOpen2_Click;
            // 
            // pic2
            // 
            pic2.BackColor = Color.White;
            pic2.Location = new Point(222, 29);
            pic2.Name = "pic2";
            pic2.Size = new Size(160, 52);
            pic2.SizeMode = PictureBoxSizeMode.Zoom;
            pic2.TabIndex = 51;
            pic2.TabStop = false;
            // 
            // picRALMETEC
            // 
            picRALMETEC.BackColor = Color.White;
            picRALMETEC.Image = Properties.Resources.logo_chiaro;
            picRALMETEC.Location = new Point(31, 29);
            picRALMETEC.Name = "picRALMETEC";
            picRALMETEC.Size = new Size(160, 52);
            picRALMETEC.SizeMode = PictureBoxSizeMode.Zoom;
            picRALMETEC.TabIndex = 53;
            picRALMETEC.TabStop = false;
            // 
            // panel1
            // 
            panel1.BackColor = SystemColors.Control;
            panel1.Controls.Add(label3);
            panel1.Controls.Add(bDelete3);
            panel1.Controls.Add(bDelete2);
            panel1.Controls.Add(bDelete1);
            panel1.Controls.Add(picRALMETEC);
            panel1.Controls.Add(bOpen2);
            panel1.Controls.Add(pic2);
            panel1.Controls.Add(bOpen1);
            panel1.Controls.Add(pic1);
            panel1.Controls.Add(bOpen3);
            panel1.Controls.Add(pic3);
            panel1.Location = new Point(8, 26);
            panel1.Name = "panel1";
            panel1.Size = new Size(389, 170);
            panel1.TabIndex = 54;
            // 
            // label3
            // 
            label3.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point);
            label3.ForeColor = Color.Black;
            label3.Location = new Point(31, 6);
            label3.Name = "label3";
            label3.Size = new Size(160, 20);
            label3.TabIndex = 80;            
            label3.Text = "160x52 pixel";
            label3.TextAlign = ContentAlignment.MiddleLeft;

            // 
            // bDelete3
            // 
            bDelete3.BackColor = SystemColors.Control;
            bDelete3.FlatAppearance.BorderSize = 0;
            bDelete3.FlatAppearance.MouseDownBackColor = Color.Transparent;
            bDelete3.FlatAppearance.MouseOverBackColor = Color.Transparent;
            bDelete3.FlatStyle = FlatStyle.Flat;            
            bDelete3.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point);
            bDelete3.ForeColor = Color.White;
            bDelete3.IconChar = FontAwesome.Sharp.IconChar.Xmark;
            bDelete3.IconColor = Color.Brown;
            bDelete3.IconFont = FontAwesome.Sharp.IconFont.Regular;
            bDelete3.IconSize = 23;
            bDelete3.Location = new Point(197, 136);
            bDelete3.Name = "bDelete3";
            bDelete3.Size = new Size(20, 20);            
            bDelete3.TabIndex = 56;
            bDelete3.TabStop = false;
            bDelete3.TextAlign = ContentAlignment.MiddleLeft;
            bDelete3.TextImageRelation = TextImageRelation.ImageAboveText;
            bDelete3.UseVisualStyleBackColor = false;
            bDelete3.Click += bDelete3_Click;
            // 
            // bDelete2
            // 
            bDelete2.BackColor = SystemColors.Control;
            bDelete2.FlatAppearance.BorderSize = 0;
            bDelete2.FlatAppearance.MouseDownBackColor = Color.Transparent;
            bDelete2.FlatAppearance.MouseOverBackColor = Color.Transparent;
            bDelete2.FlatStyle = FlatStyle.Flat;            
            bDelete2.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point);
            bDelete2.ForeColor = Color.White;
            bDelete2.IconChar = FontAwesome.Sharp.IconChar.Xmark;
            bDelete2.IconColor = Color.Brown;
            bDelete2.IconFont = FontAwesome.Sharp.IconFont.Regular;
            bDelete2.IconSize = 23;
            bDelete2.Location = new Point(197, 61);
            bDelete2.Name = "bDelete2";
            bDelete2.Size = new Size(20, 20);            
            bDelete2.TabIndex = 55;
            bDelete2.TabStop = false;
            bDelete2.TextAlign = ContentAlignment.MiddleLeft;
            bDelete2.TextImageRelation = TextImageRelation.ImageAboveText;
            bDelete2.UseVisualStyleBackColor = false;
            bDelete2.Click += bDelete2_Click;
            // 
            // bDelete1
            // 
            bDelete1.BackColor = SystemColors.Control;
            bDelete1.FlatAppearance.BorderSize = 0;
            bDelete1.FlatAppearance.MouseDownBackColor = Color.Transparent;
            bDelete1.FlatAppearance.MouseOverBackColor = Color.Transparent;
            bDelete1.FlatStyle = FlatStyle.Flat;            
            bDelete1.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point);
            bDelete1.ForeColor = Color.White;
            bDelete1.IconChar = FontAwesome.Sharp.IconChar.Xmark;
            bDelete1.IconColor = Color.Brown;
            bDelete1.IconFont = FontAwesome.Sharp.IconFont.Regular;
            bDelete1.IconSize = 23;
            bDelete1.Location = new Point(6, 135);
            bDelete1.Name = "bDelete1";
            bDelete1.Size = new Size(20, 20);            
            bDelete1.TabIndex = 54;
            bDelete1.TabStop = false;
            bDelete1.TextAlign = ContentAlignment.MiddleLeft;
            bDelete1.TextImageRelation = TextImageRelation.ImageAboveText;
            bDelete1.UseVisualStyleBackColor = false;
            bDelete1.Click += bDelete1_Click;
            // 
            // label5
            // 
            label5.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point);
            label5.ForeColor = Color.White;
            label5.Location = new Point(7, 6);
            label5.Name = "label5";
            label5.Size = new Size(192, 17);
            label5.TabIndex = 89;           
            label5.Text = "Immagini header";
            label5.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // panel2
            // 
            panel2.BackColor = SystemColors.Control;
            panel2.Controls.Add(lbl_visualizza_distanza);
            panel2.Controls.Add(bDistanza);
            panel2.Controls.Add(lbl_visualizza_team);
            panel2.Controls.Add(bTeam);
            panel2.Controls.Add(lbl_visualizza_nome);
            panel2.Controls.Add(bNome);
            panel2.Controls.Add(lbl_visualizza_real_time);
            panel2.Controls.Add(bRealTime);
            panel2.Controls.Add(lbl_visualizza_distacco);
            panel2.Controls.Add(bDistacco);
            panel2.Controls.Add(lbl_visualizza_categoria);
            panel2.Controls.Add(bCategoria);
            panel2.Controls.Add(lbl_visualizza_media);
            panel2.Controls.Add(bMedia);
            panel2.Controls.Add(lbl_visualizza_sesso);
            panel2.Controls.Add(bSesso);
            panel2.Controls.Add(lbl_visualizza_n_giri);
            panel2.Controls.Add(bNGiri);
            panel2.Location = new Point(402, 26);
            panel2.Name = "panel2";
            panel2.Size = new Size(203, 375);
            panel2.TabIndex = 90;
            // 
            // lbl_visualizza_distanza
            // 
            lbl_visualizza_distanza.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point);
            lbl_visualizza_distanza.ForeColor = Color.Black;
            lbl_visualizza_distanza.Location = new Point(33, 280);
            lbl_visualizza_distanza.Name = "lbl_visualizza_distanza";
            lbl_visualizza_distanza.Size = new Size(147, 20);
            lbl_visualizza_distanza.TabIndex = 93;            
            lbl_visualizza_distanza.Text = "Distanza:";
            lbl_visualizza_distanza.TextAlign = ContentAlignment.MiddleLeft;
            lbl_visualizza_distanza.Visible = false;
            // 
            // bDistanza
            // 
            bDistanza.BackColor = Color.Transparent;
            bDistanza.FlatAppearance.BorderSize = 0;
            bDistanza.FlatAppearance.MouseDownBackColor = Color.Transparent;
            bDistanza.FlatAppearance.MouseOverBackColor = Color.Transparent;
            bDistanza.FlatStyle = FlatStyle.Flat;            
            bDistanza.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point);
            bDistanza.ForeColor = Color.Transparent;
            bDistanza.IconChar = FontAwesome.Sharp.IconChar.Square;
            bDistanza.IconColor = Color.Black;
            bDistanza.IconFont = FontAwesome.Sharp.IconFont.Auto;
            bDistanza.IconSize = 24;
            bDistanza.Location = new Point(9, 280);
            bDistanza.Name = "bDistanza";
            bDistanza.Size = new Size(25, 25);
            bDistanza.TabIndex = 92;
            bDistanza.TabStop = false;
            bDistanza.TextAlign = ContentAlignment.BottomCenter;
            bDistanza.TextImageRelation = TextImageRelation.ImageAboveText;
            bDistanza.UseVisualStyleBackColor = false;
            bDistanza.Visible = false;
            bDistanza.Click += bCheck_Click;
            // 
            // lbl_visualizza_team
            // 
            lbl_visualizza_team.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point);
            lbl_visualizza_team.ForeColor = Color.Black;
            lbl_visualizza_team.Location = new Point(33, 39);
            lbl_visualizza_team.Name = "lbl_visualizza_team";
            lbl_visualizza_team.Size = new Size(147, 20);
            lbl_visualizza_team.TabIndex = 91;            
            lbl_visualizza_team.Text = "Team:";
            lbl_visualizza_team.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // bTeam
            // 
            bTeam.BackColor = Color.Transparent;
            bTeam.FlatAppearance.BorderSize = 0;
            bTeam.FlatAppearance.MouseDownBackColor = Color.Transparent;
            bTeam.FlatAppearance.MouseOverBackColor = Color.Transparent;
            bTeam.FlatStyle = FlatStyle.Flat;            
            bTeam.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point);
            bTeam.ForeColor = Color.Transparent;
            bTeam.IconChar = FontAwesome.Sharp.IconChar.Square;
            bTeam.IconColor = Color.Black;
            bTeam.IconFont = FontAwesome.Sharp.IconFont.Auto;
            bTeam.IconSize = 24;
            bTeam.Location = new Point(9, 39);
            bTeam.Name = "bTeam";
            bTeam.Size = new Size(25, 25);
            bTeam.TabIndex = 90;
            bTeam.TabStop = false;
            bTeam.TextAlign = ContentAlignment.BottomCenter;
            bTeam.TextImageRelation = TextImageRelation.ImageAboveText;
            bTeam.UseVisualStyleBackColor = false;
            bTeam.Click += bCheck_Click;
            // 
            // lbl_visualizza_nome
            // 
            lbl_visualizza_nome.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point);
            lbl_visualizza_nome.ForeColor = Color.Black;
            lbl_visualizza_nome.Location = new Point(33, 10);
            lbl_visualizza_nome.Name = "lbl_visualizza_nome";
            lbl_visualizza_nome.Size = new Size(147, 20);
            lbl_visualizza_nome.TabIndex = 89;            
            lbl_visualizza_nome.Text = "Nome:";
            lbl_visualizza_nome.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // bNome
            // 
            bNome.BackColor = Color.Transparent;
            bNome.FlatAppearance.BorderSize = 0;
            bNome.FlatAppearance.MouseDownBackColor = Color.Transparent;
            bNome.FlatAppearance.MouseOverBackColor = Color.Transparent;
            bNome.FlatStyle = FlatStyle.Flat;            
            bNome.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point);
            bNome.ForeColor = Color.Transparent;
            bNome.IconChar = FontAwesome.Sharp.IconChar.Square;
            bNome.IconColor = Color.Black;
            bNome.IconFont = FontAwesome.Sharp.IconFont.Auto;
            bNome.IconSize = 24;
            bNome.Location = new Point(9, 10);
            bNome.Name = "bNome";
            bNome.Size = new Size(25, 25);
            bNome.TabIndex = 88;
            bNome.TabStop = false;
            bNome.TextAlign = ContentAlignment.BottomCenter;
            bNome.TextImageRelation = TextImageRelation.ImageAboveText;
            bNome.UseVisualStyleBackColor = false;
            bNome.Click += bCheck_Click;
            // 
            // lbl_visualizza_real_time
            // 
            lbl_visualizza_real_time.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point);
            lbl_visualizza_real_time.ForeColor = Color.Black;
            lbl_visualizza_real_time.Location = new Point(33, 214);
            lbl_visualizza_real_time.Name = "lbl_visualizza_real_time";
            lbl_visualizza_real_time.Size = new Size(147, 20);
            lbl_visualizza_real_time.TabIndex = 87;            
            lbl_visualizza_real_time.Text = "Real Time:";
            lbl_visualizza_real_time.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // bRealTime
            // 
            bRealTime.BackColor = Color.Transparent;
            bRealTime.FlatAppearance.BorderSize = 0;
            bRealTime.FlatAppearance.MouseDownBackColor = Color.Transparent;
            bRealTime.FlatAppearance.MouseOverBackColor = Color.Transparent;
            bRealTime.FlatStyle = FlatStyle.Flat;            
            bRealTime.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point);
            bRealTime.ForeColor = Color.Transparent;
            bRealTime.IconChar = FontAwesome.Sharp.IconChar.Square;
            bRealTime.IconColor = Color.Black;
            bRealTime.IconFont = FontAwesome.Sharp.IconFont.Auto;
            bRealTime.IconSize = 24;
            bRealTime.Location = new Point(9, 214);
            bRealTime.Name = "bRealTime";
            bRealTime.Size = new Size(25, 25);
            bRealTime.TabIndex = 86;
            bRealTime.TabStop = false;
            bRealTime.TextAlign = ContentAlignment.BottomCenter;
            bRealTime.TextImageRelation = TextImageRelation.ImageAboveText;
            bRealTime.UseVisualStyleBackColor = false;
            bRealTime.Click += bCheck_Click;
            // 
            // lbl_visualizza_distacco
            // 
            lbl_visualizza_distacco.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point);
            lbl_visualizza_distacco.ForeColor = Color.Black;
            lbl_visualizza_distacco.Location = new Point(33, 184);
            lbl_visualizza_distacco.Name = "lbl_visualizza_distacco";
            lbl_visualizza_distacco.Size = new Size(147, 20);
            lbl_visualizza_distacco.TabIndex = 85;            
            lbl_visualizza_distacco.Text = "Distacco:";
            lbl_visualizza_distacco.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // bDistacco
            // 
            bDistacco.BackColor = Color.Transparent;
            bDistacco.FlatAppearance.BorderSize = 0;
            bDistacco.FlatAppearance.MouseDownBackColor = Color.Transparent;
            bDistacco.FlatAppearance.MouseOverBackColor = Color.Transparent;
            bDistacco.FlatStyle = FlatStyle.Flat;            
            bDistacco.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point);
            bDistacco.ForeColor = Color.Transparent;
            bDistacco.IconChar = FontAwesome.Sharp.IconChar.Square;
            bDistacco.IconColor = Color.Black;
            bDistacco.IconFont = FontAwesome.Sharp.IconFont.Auto;
            bDistacco.IconSize = 24;
            bDistacco.Location = new Point(9, 184);
            bDistacco.Name = "bDistacco";
            bDistacco.Size = new Size(25, 25);
            bDistacco.TabIndex = 84;
            bDistacco.TabStop = false;
            bDistacco.TextAlign = ContentAlignment.BottomCenter;
            bDistacco.TextImageRelation = TextImageRelation.ImageAboveText;
            bDistacco.UseVisualStyleBackColor = false;
            bDistacco.Click += bCheck_Click;
            // 
            // lbl_visualizza_categoria
            // 
            lbl_visualizza_categoria.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point);
            lbl_visualizza_categoria.ForeColor = Color.Black;
            lbl_visualizza_categoria.Location = new Point(33, 97);
            lbl_visualizza_categoria.Name = "lbl_visualizza_categoria";
            lbl_visualizza_categoria.Size = new Size(147, 20);
            lbl_visualizza_categoria.TabIndex = 83;            
            lbl_visualizza_categoria.Text = "Categoria:";
            lbl_visualizza_categoria.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // bCategoria
            // 
            bCategoria.BackColor = Color.Transparent;
            bCategoria.FlatAppearance.BorderSize = 0;
            bCategoria.FlatAppearance.MouseDownBackColor = Color.Transparent;
            bCategoria.FlatAppearance.MouseOverBackColor = Color.Transparent;
            bCategoria.FlatStyle = FlatStyle.Flat;            
            bCategoria.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point);
            bCategoria.ForeColor = Color.Transparent;
            bCategoria.IconChar = FontAwesome.Sharp.IconChar.Square;
            bCategoria.IconColor = Color.Black;
            bCategoria.IconFont = FontAwesome.Sharp.IconFont.Auto;
            bCategoria.IconSize = 24;
            bCategoria.Location = new Point(9, 97);
            bCategoria.Name = "bCategoria";
            bCategoria.Size = new Size(25, 25);
            bCategoria.TabIndex = 82;
            bCategoria.TabStop = false;
            bCategoria.TextAlign = ContentAlignment.BottomCenter;
            bCategoria.TextImageRelation = TextImageRelation.ImageAboveText;
            bCategoria.UseVisualStyleBackColor = false;
            bCategoria.Click += bCheck_Click;
            // 
            // lbl_visualizza_media
            // 
            lbl_visualizza_media.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point);
            lbl_visualizza_media.ForeColor = Color.Black;
            lbl_visualizza_media.Location = new Point(33, 126);
            lbl_visualizza_media.Name = "lbl_visualizza_media";
            lbl_visualizza_media.Size = new Size(147, 20);
            lbl_visualizza_media.TabIndex = 81;            
            lbl_visualizza_media.Text = "Media:";
            lbl_visualizza_media.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // bMedia
            // 
            bMedia.BackColor = Color.Transparent;
            bMedia.FlatAppearance.BorderSize = 0;
            bMedia.FlatAppearance.MouseDownBackColor = Color.Transparent;
            bMedia.FlatAppearance.MouseOverBackColor = Color.Transparent;
            bMedia.FlatStyle = FlatStyle.Flat;            
            bMedia.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point);
            bMedia.ForeColor = Color.Transparent;
            bMedia.IconChar = FontAwesome.Sharp.IconChar.Square;
            bMedia.IconColor = Color.Black;
            bMedia.IconFont = FontAwesome.Sharp.IconFont.Auto;
            bMedia.IconSize = 24;
            bMedia.Location = new Point(9, 126);
            bMedia.Name = "bMedia";
            bMedia.Size = new Size(25, 25);
            bMedia.TabIndex = 80;
            bMedia.TabStop = false;
            bMedia.TextAlign = ContentAlignment.BottomCenter;
            bMedia.TextImageRelation = TextImageRelation.ImageAboveText;
            bMedia.UseVisualStyleBackColor = false;
            bMedia.Click += bCheck_Click;
            // 
            // lbl_visualizza_sesso
            // 
            lbl_visualizza_sesso.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point);
            lbl_visualizza_sesso.ForeColor = Color.Black;
            lbl_visualizza_sesso.Location = new Point(33, 68);
            lbl_visualizza_sesso.Name = "lbl_visualizza_sesso";
            lbl_visualizza_sesso.Size = new Size(147, 20);
            lbl_visualizza_sesso.TabIndex = 79;            
            lbl_visualizza_sesso.Text = "Sesso:";
            lbl_visualizza_sesso.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // bSesso
            // 
            bSesso.BackColor = Color.Transparent;
            bSesso.FlatAppearance.BorderSize = 0;
            bSesso.FlatAppearance.MouseDownBackColor = Color.Transparent;
            bSesso.FlatAppearance.MouseOverBackColor = Color.Transparent;
            bSesso.FlatStyle = FlatStyle.Flat;            
            bSesso.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point);
            bSesso.ForeColor = Color.Transparent;
            bSesso.IconChar = FontAwesome.Sharp.IconChar.Square;
            bSesso.IconColor = Color.Black;
            bSesso.IconFont = FontAwesome.Sharp.IconFont.Auto;
            bSesso.IconSize = 24;
            bSesso.Location = new Point(9, 68);
            bSesso.Name = "bSesso";
            bSesso.Size = new Size(25, 25);
            bSesso.TabIndex = 78;
            bSesso.TabStop = false;
            bSesso.TextAlign = ContentAlignment.BottomCenter;
            bSesso.TextImageRelation = TextImageRelation.ImageAboveText;
            bSesso.UseVisualStyleBackColor = false;
            bSesso.Click += bCheck_Click;
            // 
            // lbl_visualizza_n_giri
            // 
            lbl_visualizza_n_giri.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point);
            lbl_visualizza_n_giri.ForeColor = Color.Black;
            lbl_visualizza_n_giri.Location = new Point(33, 155);
            lbl_visualizza_n_giri.Name = "lbl_visualizza_n_giri";
            lbl_visualizza_n_giri.Size = new Size(147, 20);
            lbl_visualizza_n_giri.TabIndex = 77;            
            lbl_visualizza_n_giri.Text = "N. Giri:";
            lbl_visualizza_n_giri.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // bNGiri
            // 
            bNGiri.BackColor = Color.Transparent;
            bNGiri.FlatAppearance.BorderSize = 0;
            bNGiri.FlatAppearance.MouseDownBackColor = Color.Transparent;
            bNGiri.FlatAppearance.MouseOverBackColor = Color.Transparent;
            bNGiri.FlatStyle = FlatStyle.Flat;            
            bNGiri.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point);
            bNGiri.ForeColor = Color.Transparent;
            bNGiri.IconChar = FontAwesome.Sharp.IconChar.Square;
            bNGiri.IconColor = Color.Black;
            bNGiri.IconFont = FontAwesome.Sharp.IconFont.Auto;
            bNGiri.IconSize = 24;
            bNGiri.Location = new Point(9, 155);
            bNGiri.Name = "bNGiri";
            bNGiri.Size = new Size(25, 25);
            bNGiri.TabIndex = 76;
            bNGiri.TabStop = false;
            bNGiri.TextAlign = ContentAlignment.BottomCenter;
            bNGiri.TextImageRelation = TextImageRelation.ImageAboveText;
            bNGiri.UseVisualStyleBackColor = false;
            bNGiri.Click += bCheck_Click;
            // 
            // label1
            // 
            label1.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point);
            label1.ForeColor = Color.White;
            label1.Location = new Point(401, 4);
            label1.Name = "label1";
            label1.Size = new Size(192, 17);
            label1.TabIndex = 91;            
            label1.Text = "Visualizzazione colonne";
            label1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // panel3
            // 
            panel3.BackColor = SystemColors.Control;
            panel3.Controls.Add(txtNotePrint);
            panel3.Controls.Add(bApplica);
            panel3.Controls.Add(label6);
            panel3.Controls.Add(label4);
            panel3.Controls.Add(txtTerzoTitolo);
            panel3.Location = new Point(8, 220);
            panel3.Name = "panel3";
            panel3.Size = new Size(388, 181);
            panel3.TabIndex = 92;
            // 
            // txtNotePrint
            // 
            txtNotePrint.BeforeTouchSize = new Size(100, 23);
            txtNotePrint.BorderColor = Color.FromArgb(209, 211, 212);
            txtNotePrint.BorderStyle = BorderStyle.FixedSingle;
            txtNotePrint.FocusBorderColor = Color.FromArgb(234, 113, 37);
            txtNotePrint.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point);
            txtNotePrint.Location = new Point(35, 86);
            txtNotePrint.Name = "txtNotePrint";
            txtNotePrint.Size = new Size(250, 22);
            txtNotePrint.Style = Syncfusion.Windows.Forms.Tools.TextBoxExt.theme.Metro;
            txtNotePrint.TabIndex = 92;
            txtNotePrint.ThemeName = "Metro";
            // 
            // bApplica
            // 
            bApplica.BackColor = Color.FromArgb(234, 113, 37);            
            bApplica.FlatAppearance.BorderSize = 0;
            bApplica.FlatStyle = FlatStyle.Flat;            
            bApplica.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point);
            bApplica.ForeColor = Color.White;
            bApplica.IconChar = FontAwesome.Sharp.IconChar.Check;
            bApplica.IconColor = Color.White;
            bApplica.IconFont = FontAwesome.Sharp.IconFont.Regular;
            bApplica.IconSize = 25;
            bApplica.ImageAlign = ContentAlignment.MiddleRight;
            bApplica.ImeMode = ImeMode.NoControl;
            bApplica.Location = new Point(35, 132);
            bApplica.Name = "bApplica";
            bApplica.Size = new Size(250, 33);
            bApplica.TabIndex = 91;            
            bApplica.Text = Properties.resource.save;
            bApplica.TextImageRelation = TextImageRelation.TextBeforeImage;
            bApplica.UseVisualStyleBackColor = false;
            bApplica.Click += bApplica_Click;
            // 
            // label6
            // 
            label6.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point);
            label6.ForeColor = Color.Black;
            label6.Location = new Point(35, 63);
            label6.Name = "label6";
            label6.Size = new Size(147, 20);
            label6.TabIndex = 81;            
            label6.Text = "Note:";
            label6.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            label4.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point);
            label4.ForeColor = Color.Black;
            label4.Location = new Point(35, 11);
            label4.Name = "label4";
            label4.Size = new Size(147, 20);
            label4.TabIndex = 80;            
            label4.Text = "Terzo titolo:";
            label4.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtTerzoTitolo
            // 
            txtTerzoTitolo.BeforeTouchSize = new Size(100, 23);
            txtTerzoTitolo.BorderColor = Color.FromArgb(209, 211, 212);
            txtTerzoTitolo.BorderStyle = BorderStyle.FixedSingle;
            txtTerzoTitolo.FocusBorderColor = Color.FromArgb(234, 113, 37);            
            txtTerzoTitolo.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point);
            txtTerzoTitolo.Location = new Point(35, 34);
            txtTerzoTitolo.Name = "txtTerzoTitolo";
            txtTerzoTitolo.Size = new Size(250, 22);
            txtTerzoTitolo.Style = Syncfusion.Windows.Forms.Tools.TextBoxExt.theme.Metro;
            txtTerzoTitolo.TabIndex = 43;
            txtTerzoTitolo.ThemeName = "Metro";
            // 
            // label2
            // 
            label2.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point);
            label2.ForeColor = Color.White;
            label2.Location = new Point(8, 200);
            label2.Name = "label2";
            label2.Size = new Size(192, 17);
            label2.TabIndex = 93;            
            label2.Text = "Intestazioni";
            label2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // race_print_set_layout
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoScroll = true;
            BackColor = Color.FromArgb(120, 120, 120);
            ClientSize = new Size(609, 411);
            Controls.Add(label2);
            Controls.Add(panel3);
            Controls.Add(label1);
            Controls.Add(panel2);
            Controls.Add(label5);
            Controls.Add(panel1);            
            Name = "race_print_set_layout";
            Text = "race_print_set_layout";
            ((System.ComponentModel.ISupportInitialize)pic3).EndInit();
            ((System.ComponentModel.ISupportInitialize)pic1).EndInit();
            ((System.ComponentModel.ISupportInitialize)pic2).EndInit();
            ((System.ComponentModel.ISupportInitialize)picRALMETEC).EndInit();
            panel1.ResumeLayout(false);
            panel2.ResumeLayout(false);
            panel3.ResumeLayout(false);            
            panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)txtNotePrint).EndInit();

            ((System.ComponentModel.ISupportInitialize)txtTerzoTitolo).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private GaraConfig config;
        private classes.db_ralmetec.gare GARA;
        private PictureBox pic3;
        private FontAwesome.Sharp.IconButton bOpen3;
        private FontAwesome.Sharp.IconButton bOpen1;
        private PictureBox pic1;
        private FontAwesome.Sharp.IconButton bOpen2;
        private PictureBox pic2;
        private PictureBox picRALMETEC;
        private Panel panel1;
        private Label label5;
        private FontAwesome.Sharp.IconButton bDelete1;
        private FontAwesome.Sharp.IconButton bDelete3;
        private FontAwesome.Sharp.IconButton bDelete2;
        private Panel panel2;
        private Label label1;
        private Label lbl_visualizza_n_giri;
        private FontAwesome.Sharp.IconButton bNGiri;
        private Label lbl_visualizza_media;
        private FontAwesome.Sharp.IconButton bMedia;
        private Label lbl_visualizza_sesso;
        private FontAwesome.Sharp.IconButton bSesso;
        private Label lbl_visualizza_categoria;
        private FontAwesome.Sharp.IconButton bCategoria;
        private Label lbl_visualizza_distacco;
        private FontAwesome.Sharp.IconButton bDistacco;
        private Panel panel3;
        private Label label2;
        private Label label3;
        private Syncfusion.Windows.Forms.Tools.TextBoxExt textBoxExt2;
        private Syncfusion.Windows.Forms.Tools.TextBoxExt textBoxExt1;
        private Syncfusion.Windows.Forms.Tools.TextBoxExt txtTerzoTitolo;
        private Label label4;
        private Label label6;
        private FontAwesome.Sharp.IconButton bApplica;
        private Syncfusion.Windows.Forms.Tools.TextBoxExt txtNotePrint;
        private Label lbl_visualizza_real_time;
        private FontAwesome.Sharp.IconButton bRealTime;
        private Label lbl_visualizza_team;
        private FontAwesome.Sharp.IconButton bTeam;
        private Label lbl_visualizza_nome;
        private FontAwesome.Sharp.IconButton bNome;
        private Label lbl_visualizza_distanza;
        private FontAwesome.Sharp.IconButton bDistanza;

        #region traduci
        void Traduci()
        {
            label5.Text = Properties.resource.immagini_header;
            lbl_visualizza_distacco.Text = Properties.resource.distacco;
            lbl_visualizza_categoria.Text = Properties.resource.categorie;
            lbl_visualizza_media.Text = Properties.resource.media;
            lbl_visualizza_sesso.Text = Properties.resource.anagrafica_sesso;
            lbl_visualizza_n_giri.Text = Properties.resource.n_giri;
            lbl_visualizza_real_time.Text = Properties.resource.real_time;
            lbl_visualizza_nome.Text = Properties.resource.anagrafica_nome;
            lbl_visualizza_team.Text = Properties.resource.anagrafica_nome_team;
            label1.Text = Properties.resource.visualizzazione_colonne;
            bApplica.Text = Properties.resource.save;
            label6.Text = Properties.resource.note + ":";
            label4.Text = Properties.resource.terzo_titolo + ":";
            label2.Text = Properties.resource.intestazioni;
        }
        #endregion
    }
}
