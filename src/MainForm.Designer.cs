namespace setup
{
    partial class MainForm
    {
        /// <summary>
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.buttonOK = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.buttonInfoOrdinaryInstall = new System.Windows.Forms.Button();
            this.buttonInfoPortableInstall = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radioButtonAllUsers = new System.Windows.Forms.RadioButton();
            this.radioButtonCurrentUser = new System.Windows.Forms.RadioButton();
            this.radioButtonPortableInstall = new System.Windows.Forms.RadioButton();
            this.radioButtonOrdinaryInstall = new System.Windows.Forms.RadioButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.buttonCancel = new System.Windows.Forms.Button();
            this.textBoxInstallPath = new System.Windows.Forms.TextBox();
            this.buttonSelectPath = new System.Windows.Forms.Button();
            this.labelInstallPath = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.checkBoxAddToStartup = new System.Windows.Forms.CheckBox();
            this.labelAdminRights = new System.Windows.Forms.Label();
            this.labelAdminRightsValue = new System.Windows.Forms.Label();
            this.buttonInfoInstallPath = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(135, 227);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.buttonInfoOrdinaryInstall);
            this.groupBox1.Controls.Add(this.buttonInfoPortableInstall);
            this.groupBox1.Controls.Add(this.panel1);
            this.groupBox1.Controls.Add(this.radioButtonPortableInstall);
            this.groupBox1.Controls.Add(this.radioButtonOrdinaryInstall);
            this.groupBox1.Location = new System.Drawing.Point(18, 34);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(453, 122);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Выберите тип установки";
            // 
            // buttonInfoOrdinaryInstall
            // 
            this.buttonInfoOrdinaryInstall.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.buttonInfoOrdinaryInstall.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonInfoOrdinaryInstall.ForeColor = System.Drawing.Color.White;
            this.buttonInfoOrdinaryInstall.Location = new System.Drawing.Point(133, 13);
            this.buttonInfoOrdinaryInstall.Name = "buttonInfoOrdinaryInstall";
            this.buttonInfoOrdinaryInstall.Size = new System.Drawing.Size(17, 23);
            this.buttonInfoOrdinaryInstall.TabIndex = 11;
            this.buttonInfoOrdinaryInstall.Text = "?";
            this.buttonInfoOrdinaryInstall.UseVisualStyleBackColor = false;
            this.buttonInfoOrdinaryInstall.Click += new System.EventHandler(this.buttonInfoOrdinaryInstall_Click);
            // 
            // buttonInfoPortableInstall
            // 
            this.buttonInfoPortableInstall.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.buttonInfoPortableInstall.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonInfoPortableInstall.ForeColor = System.Drawing.Color.White;
            this.buttonInfoPortableInstall.Location = new System.Drawing.Point(256, 93);
            this.buttonInfoPortableInstall.Name = "buttonInfoPortableInstall";
            this.buttonInfoPortableInstall.Size = new System.Drawing.Size(17, 23);
            this.buttonInfoPortableInstall.TabIndex = 10;
            this.buttonInfoPortableInstall.Text = "?";
            this.buttonInfoPortableInstall.UseVisualStyleBackColor = false;
            this.buttonInfoPortableInstall.Click += new System.EventHandler(this.buttonInfoPortableInstall_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.radioButtonAllUsers);
            this.panel1.Controls.Add(this.radioButtonCurrentUser);
            this.panel1.Location = new System.Drawing.Point(42, 42);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(405, 51);
            this.panel1.TabIndex = 7;
            // 
            // radioButtonAllUsers
            // 
            this.radioButtonAllUsers.AutoSize = true;
            this.radioButtonAllUsers.Checked = true;
            this.radioButtonAllUsers.Location = new System.Drawing.Point(3, 3);
            this.radioButtonAllUsers.Name = "radioButtonAllUsers";
            this.radioButtonAllUsers.Size = new System.Drawing.Size(334, 17);
            this.radioButtonAllUsers.TabIndex = 4;
            this.radioButtonAllUsers.TabStop = true;
            this.radioButtonAllUsers.Text = "Для всех пользователей (требуются права администратора)";
            this.radioButtonAllUsers.UseVisualStyleBackColor = true;
            this.radioButtonAllUsers.CheckedChanged += new System.EventHandler(this.radioButtonAllUsers_CheckedChanged);
            // 
            // radioButtonCurrentUser
            // 
            this.radioButtonCurrentUser.AutoSize = true;
            this.radioButtonCurrentUser.Location = new System.Drawing.Point(3, 26);
            this.radioButtonCurrentUser.Name = "radioButtonCurrentUser";
            this.radioButtonCurrentUser.Size = new System.Drawing.Size(171, 17);
            this.radioButtonCurrentUser.TabIndex = 5;
            this.radioButtonCurrentUser.Text = "Для текущего пользователя";
            this.radioButtonCurrentUser.UseVisualStyleBackColor = true;
            // 
            // radioButtonPortableInstall
            // 
            this.radioButtonPortableInstall.AutoSize = true;
            this.radioButtonPortableInstall.Location = new System.Drawing.Point(6, 99);
            this.radioButtonPortableInstall.Name = "radioButtonPortableInstall";
            this.radioButtonPortableInstall.Size = new System.Drawing.Size(251, 17);
            this.radioButtonPortableInstall.TabIndex = 1;
            this.radioButtonPortableInstall.Text = "Portable (в том числе, на съемный носитель)";
            this.radioButtonPortableInstall.UseVisualStyleBackColor = true;
            this.radioButtonPortableInstall.CheckedChanged += new System.EventHandler(this.radioButtonInstallType_CheckedChanged);
            // 
            // radioButtonOrdinaryInstall
            // 
            this.radioButtonOrdinaryInstall.AutoSize = true;
            this.radioButtonOrdinaryInstall.Checked = true;
            this.radioButtonOrdinaryInstall.Location = new System.Drawing.Point(7, 19);
            this.radioButtonOrdinaryInstall.Name = "radioButtonOrdinaryInstall";
            this.radioButtonOrdinaryInstall.Size = new System.Drawing.Size(125, 17);
            this.radioButtonOrdinaryInstall.TabIndex = 0;
            this.radioButtonOrdinaryInstall.TabStop = true;
            this.radioButtonOrdinaryInstall.Text = "Обычная установка";
            this.radioButtonOrdinaryInstall.UseVisualStyleBackColor = true;
            this.radioButtonOrdinaryInstall.CheckedChanged += new System.EventHandler(this.radioButtonInstallType_CheckedChanged);
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 0;
            this.toolTip1.InitialDelay = 500;
            this.toolTip1.ReshowDelay = 100;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(216, 227);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "Отмена";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // textBoxInstallPath
            // 
            this.textBoxInstallPath.Location = new System.Drawing.Point(18, 201);
            this.textBoxInstallPath.Name = "textBoxInstallPath";
            this.textBoxInstallPath.Size = new System.Drawing.Size(387, 20);
            this.textBoxInstallPath.TabIndex = 3;
            this.textBoxInstallPath.TextChanged += new System.EventHandler(this.textBoxPath_TextChanged);
            // 
            // buttonSelectPath
            // 
            this.buttonSelectPath.Location = new System.Drawing.Point(411, 199);
            this.buttonSelectPath.Name = "buttonSelectPath";
            this.buttonSelectPath.Size = new System.Drawing.Size(31, 22);
            this.buttonSelectPath.TabIndex = 4;
            this.buttonSelectPath.Text = "...";
            this.buttonSelectPath.UseVisualStyleBackColor = true;
            this.buttonSelectPath.Click += new System.EventHandler(this.selectPath_Click);
            // 
            // labelInstallPath
            // 
            this.labelInstallPath.AutoSize = true;
            this.labelInstallPath.Location = new System.Drawing.Point(15, 185);
            this.labelInstallPath.Name = "labelInstallPath";
            this.labelInstallPath.Size = new System.Drawing.Size(180, 13);
            this.labelInstallPath.TabIndex = 5;
            this.labelInstallPath.Text = "Папка для установки программы:";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // checkBoxAddToStartup
            // 
            this.checkBoxAddToStartup.AutoSize = true;
            this.checkBoxAddToStartup.Location = new System.Drawing.Point(18, 162);
            this.checkBoxAddToStartup.Name = "checkBoxAddToStartup";
            this.checkBoxAddToStartup.Size = new System.Drawing.Size(150, 17);
            this.checkBoxAddToStartup.TabIndex = 6;
            this.checkBoxAddToStartup.Text = "Добавить в атозагрузку";
            this.checkBoxAddToStartup.UseVisualStyleBackColor = true;
            // 
            // labelAdminRights
            // 
            this.labelAdminRights.AutoSize = true;
            this.labelAdminRights.Location = new System.Drawing.Point(21, 9);
            this.labelAdminRights.Name = "labelAdminRights";
            this.labelAdminRights.Size = new System.Drawing.Size(129, 13);
            this.labelAdminRights.TabIndex = 7;
            this.labelAdminRights.Text = "Права администратора:";
            // 
            // labelAdminRightsValue
            // 
            this.labelAdminRightsValue.AutoSize = true;
            this.labelAdminRightsValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelAdminRightsValue.Location = new System.Drawing.Point(182, 9);
            this.labelAdminRightsValue.Name = "labelAdminRightsValue";
            this.labelAdminRightsValue.Size = new System.Drawing.Size(34, 13);
            this.labelAdminRightsValue.TabIndex = 8;
            this.labelAdminRightsValue.Text = "есть";
            // 
            // buttonInfoInstallPath
            // 
            this.buttonInfoInstallPath.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.buttonInfoInstallPath.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonInfoInstallPath.ForeColor = System.Drawing.Color.White;
            this.buttonInfoInstallPath.Location = new System.Drawing.Point(199, 175);
            this.buttonInfoInstallPath.Name = "buttonInfoInstallPath";
            this.buttonInfoInstallPath.Size = new System.Drawing.Size(17, 23);
            this.buttonInfoInstallPath.TabIndex = 9;
            this.buttonInfoInstallPath.Text = "?";
            this.buttonInfoInstallPath.UseVisualStyleBackColor = false;
            this.buttonInfoInstallPath.Click += new System.EventHandler(this.buttonInfoFolder_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(483, 257);
            this.Controls.Add(this.buttonInfoInstallPath);
            this.Controls.Add(this.labelAdminRightsValue);
            this.Controls.Add(this.labelAdminRights);
            this.Controls.Add(this.checkBoxAddToStartup);
            this.Controls.Add(this.labelInstallPath);
            this.Controls.Add(this.buttonSelectPath);
            this.Controls.Add(this.textBoxInstallPath);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Установка Total Collector";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        public System.Windows.Forms.Button buttonOK;
        public System.Windows.Forms.GroupBox groupBox1;
        public System.Windows.Forms.RadioButton radioButtonPortableInstall;
        public System.Windows.Forms.RadioButton radioButtonOrdinaryInstall;
        public System.Windows.Forms.Button buttonCancel;
        public System.Windows.Forms.TextBox textBoxInstallPath;
        public System.Windows.Forms.Button buttonSelectPath;
        public System.Windows.Forms.Label labelInstallPath;
        public System.Windows.Forms.ToolTip toolTip1;
        public System.Windows.Forms.CheckBox checkBoxAddToStartup;
        private System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.RadioButton radioButtonAllUsers;
        public System.Windows.Forms.RadioButton radioButtonCurrentUser;
        private System.Windows.Forms.Label labelAdminRights;
        private System.Windows.Forms.Label labelAdminRightsValue;
        private System.Windows.Forms.Button buttonInfoInstallPath;
        private System.Windows.Forms.Button buttonInfoOrdinaryInstall;
        private System.Windows.Forms.Button buttonInfoPortableInstall;
    }
}
