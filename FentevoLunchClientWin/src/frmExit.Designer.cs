namespace Fentevo.Lunch.Client.Win
{
    partial class frmExit
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            tbxExitCode = new TextBox();
            btnNumberOne = new Button();
            btnNumberTwo = new Button();
            btnNumberThree = new Button();
            btnNumberFour = new Button();
            btnNumberFive = new Button();
            btnNumberSix = new Button();
            btnNumberSeven = new Button();
            btnNumberEight = new Button();
            btnNumberNine = new Button();
            btnRemoveCode = new Button();
            btnNumberZero = new Button();
            tmrExitFromClosing = new System.Windows.Forms.Timer(components);
            SuspendLayout();
            // 
            // tbxExitCode
            // 
            tbxExitCode.Font = new Font("Microsoft Sans Serif", 30F, FontStyle.Regular, GraphicsUnit.Point, 0);
            tbxExitCode.Location = new Point(12, 29);
            tbxExitCode.Multiline = true;
            tbxExitCode.Name = "tbxExitCode";
            tbxExitCode.PasswordChar = '●';
            tbxExitCode.Size = new Size(376, 58);
            tbxExitCode.TabIndex = 0;
            tbxExitCode.TextChanged += tbxExitCode_TextChanged;
            // 
            // btnNumberOne
            // 
            btnNumberOne.BackColor = Color.FromArgb(150, 150, 150);
            btnNumberOne.Font = new Font("Microsoft Sans Serif", 20F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnNumberOne.Location = new Point(12, 112);
            btnNumberOne.Name = "btnNumberOne";
            btnNumberOne.Size = new Size(115, 90);
            btnNumberOne.TabIndex = 1;
            btnNumberOne.Text = "1";
            btnNumberOne.UseVisualStyleBackColor = false;
            btnNumberOne.Click += btnNumber_Click;
            // 
            // btnNumberTwo
            // 
            btnNumberTwo.BackColor = Color.FromArgb(150, 150, 150);
            btnNumberTwo.Font = new Font("Microsoft Sans Serif", 20F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnNumberTwo.Location = new Point(143, 112);
            btnNumberTwo.Name = "btnNumberTwo";
            btnNumberTwo.Size = new Size(115, 90);
            btnNumberTwo.TabIndex = 2;
            btnNumberTwo.Text = "2";
            btnNumberTwo.UseVisualStyleBackColor = false;
            btnNumberTwo.Click += btnNumber_Click;
            // 
            // btnNumberThree
            // 
            btnNumberThree.BackColor = Color.FromArgb(150, 150, 150);
            btnNumberThree.Font = new Font("Microsoft Sans Serif", 20F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnNumberThree.Location = new Point(273, 112);
            btnNumberThree.Name = "btnNumberThree";
            btnNumberThree.Size = new Size(115, 90);
            btnNumberThree.TabIndex = 3;
            btnNumberThree.Text = "3";
            btnNumberThree.UseVisualStyleBackColor = false;
            btnNumberThree.Click += btnNumber_Click;
            // 
            // btnNumberFour
            // 
            btnNumberFour.BackColor = Color.FromArgb(150, 150, 150);
            btnNumberFour.Font = new Font("Microsoft Sans Serif", 20F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnNumberFour.Location = new Point(12, 213);
            btnNumberFour.Name = "btnNumberFour";
            btnNumberFour.Size = new Size(115, 90);
            btnNumberFour.TabIndex = 4;
            btnNumberFour.Text = "4";
            btnNumberFour.UseVisualStyleBackColor = false;
            btnNumberFour.Click += btnNumber_Click;
            // 
            // btnNumberFive
            // 
            btnNumberFive.BackColor = Color.FromArgb(150, 150, 150);
            btnNumberFive.Font = new Font("Microsoft Sans Serif", 20F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnNumberFive.Location = new Point(143, 213);
            btnNumberFive.Name = "btnNumberFive";
            btnNumberFive.Size = new Size(115, 90);
            btnNumberFive.TabIndex = 5;
            btnNumberFive.Text = "5";
            btnNumberFive.UseVisualStyleBackColor = false;
            btnNumberFive.Click += btnNumber_Click;
            // 
            // btnNumberSix
            // 
            btnNumberSix.BackColor = Color.FromArgb(150, 150, 150);
            btnNumberSix.Font = new Font("Microsoft Sans Serif", 20F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnNumberSix.Location = new Point(273, 213);
            btnNumberSix.Name = "btnNumberSix";
            btnNumberSix.Size = new Size(115, 90);
            btnNumberSix.TabIndex = 6;
            btnNumberSix.Text = "6";
            btnNumberSix.UseVisualStyleBackColor = false;
            btnNumberSix.Click += btnNumber_Click;
            // 
            // btnNumberSeven
            // 
            btnNumberSeven.BackColor = Color.FromArgb(150, 150, 150);
            btnNumberSeven.Font = new Font("Microsoft Sans Serif", 20F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnNumberSeven.ForeColor = Color.Black;
            btnNumberSeven.Location = new Point(12, 314);
            btnNumberSeven.Name = "btnNumberSeven";
            btnNumberSeven.Size = new Size(115, 90);
            btnNumberSeven.TabIndex = 7;
            btnNumberSeven.Text = "7";
            btnNumberSeven.UseVisualStyleBackColor = false;
            btnNumberSeven.Click += btnNumber_Click;
            // 
            // btnNumberEight
            // 
            btnNumberEight.BackColor = Color.FromArgb(150, 150, 150);
            btnNumberEight.Font = new Font("Microsoft Sans Serif", 20F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnNumberEight.Location = new Point(143, 314);
            btnNumberEight.Name = "btnNumberEight";
            btnNumberEight.Size = new Size(115, 90);
            btnNumberEight.TabIndex = 8;
            btnNumberEight.Text = "8";
            btnNumberEight.UseVisualStyleBackColor = false;
            btnNumberEight.Click += btnNumber_Click;
            // 
            // btnNumberNine
            // 
            btnNumberNine.BackColor = Color.FromArgb(150, 150, 150);
            btnNumberNine.Font = new Font("Microsoft Sans Serif", 20F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnNumberNine.Location = new Point(273, 314);
            btnNumberNine.Name = "btnNumberNine";
            btnNumberNine.Size = new Size(115, 90);
            btnNumberNine.TabIndex = 9;
            btnNumberNine.Text = "9";
            btnNumberNine.UseVisualStyleBackColor = false;
            btnNumberNine.Click += btnNumber_Click;
            // 
            // btnRemoveCode
            // 
            btnRemoveCode.BackColor = Color.FromArgb(150, 150, 150);
            btnRemoveCode.Font = new Font("Microsoft Sans Serif", 30F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnRemoveCode.Location = new Point(143, 419);
            btnRemoveCode.Name = "btnRemoveCode";
            btnRemoveCode.Size = new Size(245, 90);
            btnRemoveCode.TabIndex = 11;
            btnRemoveCode.Text = "←";
            btnRemoveCode.UseVisualStyleBackColor = false;
            btnRemoveCode.Click += btnRemoveCode_Click;
            // 
            // btnNumberZero
            // 
            btnNumberZero.BackColor = Color.FromArgb(150, 150, 150);
            btnNumberZero.Font = new Font("Microsoft Sans Serif", 20F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnNumberZero.Location = new Point(12, 419);
            btnNumberZero.Name = "btnNumberZero";
            btnNumberZero.Size = new Size(115, 90);
            btnNumberZero.TabIndex = 10;
            btnNumberZero.Text = "0";
            btnNumberZero.UseVisualStyleBackColor = false;
            btnNumberZero.Click += btnNumber_Click;
            // 
            // tmrExitFromClosing
            // 
            tmrExitFromClosing.Interval = 1000;
            tmrExitFromClosing.Tick += tmrExitFromClosing_Tick;
            // 
            // frmExit
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(40, 40, 40);
            ClientSize = new Size(403, 521);
            Controls.Add(btnRemoveCode);
            Controls.Add(btnNumberZero);
            Controls.Add(btnNumberNine);
            Controls.Add(btnNumberEight);
            Controls.Add(btnNumberSeven);
            Controls.Add(btnNumberSix);
            Controls.Add(btnNumberFive);
            Controls.Add(btnNumberFour);
            Controls.Add(btnNumberThree);
            Controls.Add(btnNumberTwo);
            Controls.Add(btnNumberOne);
            Controls.Add(tbxExitCode);
            Font = new Font("Microsoft Sans Serif", 8.25F);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmExit";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Izhod";
            Load += frmExit_Load;
            ResumeLayout(false);
            PerformLayout();
        }

        private TextBox tbxExitCode;
        private Button btnNumberOne;
        private Button btnNumberTwo;
        private Button btnNumberThree;
        private Button btnNumberFour;
        private Button btnNumberFive;
        private Button btnNumberSix;
        private Button btnNumberSeven;
        private Button btnNumberEight;
        private Button btnNumberNine;
        private Button btnRemoveCode;
        private Button btnNumberZero;
        private System.Windows.Forms.Timer tmrExitFromClosing;
    }
}
