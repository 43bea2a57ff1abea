namespace Fentevo.Lunch.Client.Win
{
    partial class MainForm
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            sctUserAndCook = new SplitContainer();
            pnlLunchSelection = new Panel();
            tlpUserDays = new TableLayoutPanel();
            pnlFirstDay = new Panel();
            pnlSecondDay = new Panel();
            pnlThirdDay = new Panel();
            pnlFourthDay = new Panel();
            pnlFifthDay = new Panel();
            pnlSixthDay = new Panel();
            pnlSeventhDay = new Panel();
            pnlOptions = new Panel();
            tlpUserOptions = new TableLayoutPanel();
            pnlCurrentUserAndLunch = new Panel();
            lblUserOrderedLunch = new Label();
            lblCurrentUserTimer = new Label();
            lblCurrentUser = new Label();
            pnlUserSelectedInterval = new Panel();
            lblUserSelectedInterval = new Label();
            pnlSelectedPeriod = new Panel();
            tlpLunchPeriod = new TableLayoutPanel();
            lblPreviousPeriod = new Label();
            lblSelectedPeriod = new Label();
            lblNextPeriod = new Label();
            pnlConfirmOrder = new Panel();
            lblConfirmOrder = new Label();
            pnlExit = new Panel();
            lblExit = new Label();
            tlpCook = new TableLayoutPanel();
            pnlCookCurrentLunchInterval = new Panel();
            tlpCookSupportPanel = new TableLayoutPanel();
            lblCookTime = new Label();
            lblCookCurrentInterval = new Label();
            lblCookGuests = new Label();
            pnlLunchMealStatuses = new Panel();
            tlpCookUserPanel = new TableLayoutPanel();
            pnlCookUser1 = new Panel();
            tlpCookUser1 = new TableLayoutPanel();
            lblCookUser1 = new Label();
            lblCookUserPrice1 = new Label();
            lblCookMenuTitle1 = new Label();
            pnlCookUser1MealDescription = new Panel();
            lblCookUser1MealDescription = new Label();
            pnlPreviousUsersAndExit = new Panel();
            tlpCookPreviousUsersAndExit = new TableLayoutPanel();
            pnlCookUser2 = new Panel();
            lblCookUser2 = new Label();
            lblCookMenuTitle2 = new Label();
            lblCookUserPrice2 = new Label();
            pnlCookUser3 = new Panel();
            lblCookUser3 = new Label();
            lblCookMenuTitle3 = new Label();
            lblCookUserPrice3 = new Label();
            pnlCookUser4 = new Panel();
            lblCookUser4 = new Label();
            lblCookMenuTitle4 = new Label();
            lblCookUserPrice4 = new Label();
            pnlCookUser5 = new Panel();
            lblCookUser5 = new Label();
            lblCookMenuTitle5 = new Label();
            lblCookUserPrice5 = new Label();
            pnlCookUser6 = new Panel();
            lblCookUser6 = new Label();
            lblCookMenuTitle6 = new Label();
            lblCookUserPrice6 = new Label();
            pnlCookUser7 = new Panel();
            lblCookUser7 = new Label();
            lblCookMenuTitle7 = new Label();
            lblCookUserPrice7 = new Label();
            pnlCookUser8 = new Panel();
            lblCookUser8 = new Label();
            lblCookMenuTitle8 = new Label();
            lblCookUserPrice8 = new Label();
            pnlCookUser9 = new Panel();
            lblCookUser9 = new Label();
            lblCookMenuTitle9 = new Label();
            lblCookUserPrice9 = new Label();
            pnlCookUser10 = new Panel();
            lblCookUser10 = new Label();
            lblCookMenuTitle10 = new Label();
            lblCookUserPrice10 = new Label();
            sspStatus = new StatusStrip();
            sslStatus = new ToolStripStatusLabel();
            sslCurrentStatus = new ToolStripStatusLabel();
            timerCurrentUserCuntdown = new System.Windows.Forms.Timer(components);
            timerMinutes = new System.Windows.Forms.Timer(components);
            backgroundGetOrderedMenus = new System.ComponentModel.BackgroundWorker();
            backgroundOrderMenu = new System.ComponentModel.BackgroundWorker();
            backgroundSaveServedLunch = new System.ComponentModel.BackgroundWorker();
            backgroundSyncCodeks = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)sctUserAndCook).BeginInit();
            sctUserAndCook.Panel1.SuspendLayout();
            sctUserAndCook.Panel2.SuspendLayout();
            sctUserAndCook.SuspendLayout();
            pnlLunchSelection.SuspendLayout();
            tlpUserDays.SuspendLayout();
            pnlFirstDay.SuspendLayout();
            pnlSecondDay.SuspendLayout();
            pnlThirdDay.SuspendLayout();
            pnlFourthDay.SuspendLayout();
            pnlFifthDay.SuspendLayout();
            pnlSixthDay.SuspendLayout();
            pnlSeventhDay.SuspendLayout();
            pnlOptions.SuspendLayout();
            tlpUserOptions.SuspendLayout();
            pnlCurrentUserAndLunch.SuspendLayout();
            pnlUserSelectedInterval.SuspendLayout();
            pnlSelectedPeriod.SuspendLayout();
            tlpLunchPeriod.SuspendLayout();
            pnlConfirmOrder.SuspendLayout();
            pnlExit.SuspendLayout();
            tlpCook.SuspendLayout();
            pnlCookCurrentLunchInterval.SuspendLayout();
            tlpCookSupportPanel.SuspendLayout();
            pnlLunchMealStatuses.SuspendLayout();
            tlpCookUserPanel.SuspendLayout();
            pnlCookUser1.SuspendLayout();
            tlpCookUser1.SuspendLayout();
            pnlCookUser1MealDescription.SuspendLayout();
            pnlPreviousUsersAndExit.SuspendLayout();
            tlpCookPreviousUsersAndExit.SuspendLayout();
            pnlCookUser2.SuspendLayout();
            pnlCookUser3.SuspendLayout();
            pnlCookUser4.SuspendLayout();
            pnlCookUser5.SuspendLayout();
            pnlCookUser6.SuspendLayout();
            pnlCookUser7.SuspendLayout();
            pnlCookUser8.SuspendLayout();
            pnlCookUser9.SuspendLayout();
            pnlCookUser10.SuspendLayout();
            sspStatus.SuspendLayout();
            SuspendLayout();
            // 
            // sctUserAndCook
            // 
            sctUserAndCook.BackColor = Color.FromArgb(150, 150, 150);
            sctUserAndCook.Dock = DockStyle.Fill;
            sctUserAndCook.Location = new Point(0, 0);
            sctUserAndCook.Name = "sctUserAndCook";
            sctUserAndCook.Orientation = Orientation.Vertical;
            // 
            // sctUserAndCook.Panel1
            // 
            sctUserAndCook.Panel1.Controls.Add(pnlLunchSelection);
            sctUserAndCook.Panel1.Controls.Add(pnlOptions);
            // 
            // sctUserAndCook.Panel2
            // 
            sctUserAndCook.Panel2.Controls.Add(tlpCook);
            sctUserAndCook.Size = new Size(1280, 778);
            sctUserAndCook.SplitterDistance = 800;
            sctUserAndCook.SplitterWidth = 6;
            sctUserAndCook.TabIndex = 0;
            // 
            // pnlOptions
            // 
            pnlOptions.BackColor = Color.FromArgb(150, 150, 150);
            pnlOptions.Controls.Add(tlpUserOptions);
            pnlOptions.Dock = DockStyle.Top;
            pnlOptions.Location = new Point(0, 0);
            pnlOptions.Name = "pnlOptions";
            pnlOptions.Size = new Size(800, 110);
            pnlOptions.TabIndex = 0;
            // 
            // tlpUserOptions
            // 
            tlpUserOptions.ColumnCount = 5;
            tlpUserOptions.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 34F));
            tlpUserOptions.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            tlpUserOptions.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 22F));
            tlpUserOptions.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 14F));
            tlpUserOptions.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
            tlpUserOptions.Controls.Add(pnlCurrentUserAndLunch, 0, 0);
            tlpUserOptions.Controls.Add(pnlUserSelectedInterval, 1, 0);
            tlpUserOptions.Controls.Add(pnlSelectedPeriod, 2, 0);
            tlpUserOptions.Controls.Add(pnlConfirmOrder, 3, 0);
            tlpUserOptions.Controls.Add(pnlExit, 4, 0);
            tlpUserOptions.Dock = DockStyle.Fill;
            tlpUserOptions.Location = new Point(0, 0);
            tlpUserOptions.Name = "tlpUserOptions";
            tlpUserOptions.RowCount = 1;
            tlpUserOptions.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpUserOptions.Size = new Size(800, 110);
            tlpUserOptions.TabIndex = 0;
            // 
            // pnlCurrentUserAndLunch
            // 
            pnlCurrentUserAndLunch.BackColor = Color.FromArgb(150, 150, 150);
            pnlCurrentUserAndLunch.Controls.Add(lblUserOrderedLunch);
            pnlCurrentUserAndLunch.Controls.Add(lblCurrentUserTimer);
            pnlCurrentUserAndLunch.Controls.Add(lblCurrentUser);
            pnlCurrentUserAndLunch.Dock = DockStyle.Fill;
            pnlCurrentUserAndLunch.Margin = new Padding(2);
            pnlCurrentUserAndLunch.Name = "pnlCurrentUserAndLunch";
            pnlCurrentUserAndLunch.TabIndex = 0;
            pnlCurrentUserAndLunch.MouseClick += pnlCurrentUserAndLunch_MouseClick;
            // 
            // lblCurrentUser
            // 
            lblCurrentUser.Dock = DockStyle.Top;
            lblCurrentUser.Font = new Font("Microsoft Sans Serif", 16F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblCurrentUser.ForeColor = Color.Black;
            lblCurrentUser.Name = "lblCurrentUser";
            lblCurrentUser.Size = new Size(268, 40);
            lblCurrentUser.TabIndex = 0;
            lblCurrentUser.Text = "";
            lblCurrentUser.TextAlign = ContentAlignment.MiddleLeft;
            lblCurrentUser.MouseClick += pnlCurrentUserAndLunch_MouseClick;
            // 
            // lblCurrentUserTimer
            // 
            lblCurrentUserTimer.Dock = DockStyle.Right;
            lblCurrentUserTimer.Font = new Font("Microsoft Sans Serif", 16F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblCurrentUserTimer.ForeColor = Color.Black;
            lblCurrentUserTimer.Name = "lblCurrentUserTimer";
            lblCurrentUserTimer.Size = new Size(60, 66);
            lblCurrentUserTimer.TabIndex = 1;
            lblCurrentUserTimer.Text = "";
            lblCurrentUserTimer.TextAlign = ContentAlignment.MiddleCenter;
            lblCurrentUserTimer.MouseClick += pnlCurrentUserAndLunch_MouseClick;
            // 
            // lblUserOrderedLunch
            // 
            lblUserOrderedLunch.Dock = DockStyle.Fill;
            lblUserOrderedLunch.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblUserOrderedLunch.ForeColor = Color.Black;
            lblUserOrderedLunch.Name = "lblUserOrderedLunch";
            lblUserOrderedLunch.TabIndex = 2;
            lblUserOrderedLunch.Text = "";
            lblUserOrderedLunch.TextAlign = ContentAlignment.MiddleLeft;
            lblUserOrderedLunch.MouseClick += pnlCurrentUserAndLunch_MouseClick;
            // 
            // pnlUserSelectedInterval
            // 
            pnlUserSelectedInterval.BackColor = Color.FromArgb(40, 40, 40);
            pnlUserSelectedInterval.Controls.Add(lblUserSelectedInterval);
            pnlUserSelectedInterval.Dock = DockStyle.Fill;
            pnlUserSelectedInterval.Margin = new Padding(2);
            pnlUserSelectedInterval.Name = "pnlUserSelectedInterval";
            pnlUserSelectedInterval.TabIndex = 1;
            // 
            // lblUserSelectedInterval
            // 
            lblUserSelectedInterval.BackColor = Color.FromArgb(40, 40, 40);
            lblUserSelectedInterval.Dock = DockStyle.Fill;
            lblUserSelectedInterval.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblUserSelectedInterval.ForeColor = Color.White;
            lblUserSelectedInterval.Name = "lblUserSelectedInterval";
            lblUserSelectedInterval.TabIndex = 0;
            lblUserSelectedInterval.Text = "";
            lblUserSelectedInterval.TextAlign = ContentAlignment.MiddleCenter;
            lblUserSelectedInterval.Click += lblUserSelectedInterval_Click;
            // 
            // pnlSelectedPeriod
            // 
            pnlSelectedPeriod.BackColor = Color.FromArgb(150, 150, 150);
            pnlSelectedPeriod.Controls.Add(tlpLunchPeriod);
            pnlSelectedPeriod.Dock = DockStyle.Fill;
            pnlSelectedPeriod.Margin = new Padding(2);
            pnlSelectedPeriod.Name = "pnlSelectedPeriod";
            pnlSelectedPeriod.TabIndex = 2;
            // 
            // tlpLunchPeriod
            // 
            tlpLunchPeriod.ColumnCount = 3;
            tlpLunchPeriod.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            tlpLunchPeriod.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tlpLunchPeriod.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            tlpLunchPeriod.Controls.Add(lblPreviousPeriod, 0, 0);
            tlpLunchPeriod.Controls.Add(lblSelectedPeriod, 1, 0);
            tlpLunchPeriod.Controls.Add(lblNextPeriod, 2, 0);
            tlpLunchPeriod.Dock = DockStyle.Fill;
            tlpLunchPeriod.Name = "tlpLunchPeriod";
            tlpLunchPeriod.RowCount = 1;
            tlpLunchPeriod.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpLunchPeriod.TabIndex = 0;
            // 
            // lblPreviousPeriod
            // 
            lblPreviousPeriod.BackColor = Color.FromArgb(40, 40, 40);
            lblPreviousPeriod.Dock = DockStyle.Fill;
            lblPreviousPeriod.Font = new Font("Microsoft Sans Serif", 20F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblPreviousPeriod.ForeColor = Color.White;
            lblPreviousPeriod.Margin = new Padding(1);
            lblPreviousPeriod.Name = "lblPreviousPeriod";
            lblPreviousPeriod.TabIndex = 0;
            lblPreviousPeriod.Text = "<";
            lblPreviousPeriod.TextAlign = ContentAlignment.MiddleCenter;
            lblPreviousPeriod.Click += lblPreviousPeriod_Click;
            // 
            // lblSelectedPeriod
            // 
            lblSelectedPeriod.Dock = DockStyle.Fill;
            lblSelectedPeriod.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblSelectedPeriod.ForeColor = Color.Black;
            lblSelectedPeriod.Margin = new Padding(1);
            lblSelectedPeriod.Name = "lblSelectedPeriod";
            lblSelectedPeriod.TabIndex = 1;
            lblSelectedPeriod.Text = "";
            lblSelectedPeriod.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblNextPeriod
            // 
            lblNextPeriod.BackColor = Color.FromArgb(40, 40, 40);
            lblNextPeriod.Dock = DockStyle.Fill;
            lblNextPeriod.Font = new Font("Microsoft Sans Serif", 20F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblNextPeriod.ForeColor = Color.White;
            lblNextPeriod.Margin = new Padding(1);
            lblNextPeriod.Name = "lblNextPeriod";
            lblNextPeriod.TabIndex = 2;
            lblNextPeriod.Text = ">";
            lblNextPeriod.TextAlign = ContentAlignment.MiddleCenter;
            lblNextPeriod.Click += lblNextPeriod_Click;
            // 
            // pnlConfirmOrder
            // 
            pnlConfirmOrder.BackColor = Color.FromArgb(40, 40, 40);
            pnlConfirmOrder.Controls.Add(lblConfirmOrder);
            pnlConfirmOrder.Dock = DockStyle.Fill;
            pnlConfirmOrder.Margin = new Padding(2);
            pnlConfirmOrder.Name = "pnlConfirmOrder";
            pnlConfirmOrder.TabIndex = 3;
            // 
            // lblConfirmOrder
            // 
            lblConfirmOrder.BackColor = Color.FromArgb(40, 40, 40);
            lblConfirmOrder.Dock = DockStyle.Fill;
            lblConfirmOrder.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblConfirmOrder.ForeColor = Color.White;
            lblConfirmOrder.Name = "lblConfirmOrder";
            lblConfirmOrder.TabIndex = 0;
            lblConfirmOrder.Text = "";
            lblConfirmOrder.TextAlign = ContentAlignment.MiddleCenter;
            lblConfirmOrder.Click += lblConfirmOrder_Click;
            // 
            // pnlExit
            // 
            pnlExit.BackColor = Color.FromArgb(40, 40, 40);
            pnlExit.Controls.Add(lblExit);
            pnlExit.Dock = DockStyle.Fill;
            pnlExit.Margin = new Padding(2);
            pnlExit.Name = "pnlExit";
            pnlExit.TabIndex = 4;
            pnlExit.Click += pnlExit_Click;
            // 
            // lblExit
            // 
            lblExit.BackColor = Color.FromArgb(40, 40, 40);
            lblExit.Dock = DockStyle.Fill;
            lblExit.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblExit.ForeColor = Color.White;
            lblExit.Name = "lblExit";
            lblExit.TabIndex = 0;
            lblExit.Text = "Exit";
            lblExit.TextAlign = ContentAlignment.MiddleCenter;
            lblExit.Click += lblExit_Click;
            // 
            // pnlLunchSelection
            // 
            pnlLunchSelection.BackColor = Color.FromArgb(150, 150, 150);
            pnlLunchSelection.Controls.Add(tlpUserDays);
            pnlLunchSelection.Dock = DockStyle.Fill;
            pnlLunchSelection.Location = new Point(0, 110);
            pnlLunchSelection.Name = "pnlLunchSelection";
            pnlLunchSelection.Size = new Size(800, 668);
            pnlLunchSelection.TabIndex = 1;
            // 
            // tlpUserDays
            // 
            tlpUserDays.ColumnCount = 7;
            tlpUserDays.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 14.28F));
            tlpUserDays.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 14.28F));
            tlpUserDays.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 14.28F));
            tlpUserDays.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 14.28F));
            tlpUserDays.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 14.28F));
            tlpUserDays.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 14.28F));
            tlpUserDays.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 14.28F));
            tlpUserDays.Controls.Add(pnlFirstDay, 0, 0);
            tlpUserDays.Controls.Add(pnlSecondDay, 1, 0);
            tlpUserDays.Controls.Add(pnlThirdDay, 2, 0);
            tlpUserDays.Controls.Add(pnlFourthDay, 3, 0);
            tlpUserDays.Controls.Add(pnlFifthDay, 4, 0);
            tlpUserDays.Controls.Add(pnlSixthDay, 5, 0);
            tlpUserDays.Controls.Add(pnlSeventhDay, 6, 0);
            tlpUserDays.Dock = DockStyle.Fill;
            tlpUserDays.Location = new Point(0, 0);
            tlpUserDays.Name = "tlpUserDays";
            tlpUserDays.RowCount = 1;
            tlpUserDays.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpUserDays.Size = new Size(800, 668);
            tlpUserDays.TabIndex = 0;
            // 
            // pnlFirstDay
            // 
            pnlFirstDay.BackColor = Color.FromArgb(100, 100, 100);
            pnlFirstDay.Dock = DockStyle.Fill;
            pnlFirstDay.Margin = new Padding(2);
            pnlFirstDay.Name = "pnlFirstDay";
            pnlFirstDay.AutoScroll = true;
            pnlFirstDay.TabIndex = 0;
            // 
            // pnlSecondDay
            // 
            pnlSecondDay.BackColor = Color.FromArgb(100, 100, 100);
            pnlSecondDay.Dock = DockStyle.Fill;
            pnlSecondDay.Margin = new Padding(2);
            pnlSecondDay.Name = "pnlSecondDay";
            pnlSecondDay.AutoScroll = true;
            pnlSecondDay.TabIndex = 1;
            // 
            // pnlThirdDay
            // 
            pnlThirdDay.BackColor = Color.FromArgb(100, 100, 100);
            pnlThirdDay.Dock = DockStyle.Fill;
            pnlThirdDay.Margin = new Padding(2);
            pnlThirdDay.Name = "pnlThirdDay";
            pnlThirdDay.AutoScroll = true;
            pnlThirdDay.TabIndex = 2;
            // 
            // pnlFourthDay
            // 
            pnlFourthDay.BackColor = Color.FromArgb(100, 100, 100);
            pnlFourthDay.Dock = DockStyle.Fill;
            pnlFourthDay.Margin = new Padding(2);
            pnlFourthDay.Name = "pnlFourthDay";
            pnlFourthDay.AutoScroll = true;
            pnlFourthDay.TabIndex = 3;
            // 
            // pnlFifthDay
            // 
            pnlFifthDay.BackColor = Color.FromArgb(100, 100, 100);
            pnlFifthDay.Dock = DockStyle.Fill;
            pnlFifthDay.Margin = new Padding(2);
            pnlFifthDay.Name = "pnlFifthDay";
            pnlFifthDay.AutoScroll = true;
            pnlFifthDay.TabIndex = 4;
            // 
            // pnlSixthDay
            // 
            pnlSixthDay.BackColor = Color.FromArgb(100, 100, 100);
            pnlSixthDay.Dock = DockStyle.Fill;
            pnlSixthDay.Margin = new Padding(2);
            pnlSixthDay.Name = "pnlSixthDay";
            pnlSixthDay.AutoScroll = true;
            pnlSixthDay.TabIndex = 5;
            // 
            // pnlSeventhDay
            // 
            pnlSeventhDay.BackColor = Color.FromArgb(100, 100, 100);
            pnlSeventhDay.Dock = DockStyle.Fill;
            pnlSeventhDay.Margin = new Padding(2);
            pnlSeventhDay.Name = "pnlSeventhDay";
            pnlSeventhDay.AutoScroll = true;
            pnlSeventhDay.TabIndex = 6;
            // 
            // tlpCook
            // 
            tlpCook.ColumnCount = 1;
            tlpCook.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpCook.Controls.Add(pnlCookCurrentLunchInterval, 0, 0);
            tlpCook.Controls.Add(tlpCookUserPanel, 0, 1);
            tlpCook.Dock = DockStyle.Fill;
            tlpCook.Location = new Point(0, 0);
            tlpCook.Name = "tlpCook";
            tlpCook.RowCount = 2;
            tlpCook.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            tlpCook.RowStyles.Add(new RowStyle(SizeType.Percent, 75F));
            tlpCook.Size = new Size(474, 778);
            tlpCook.TabIndex = 0;
            // 
            // pnlCookCurrentLunchInterval
            // 
            pnlCookCurrentLunchInterval.BackColor = Color.FromArgb(40, 40, 40);
            pnlCookCurrentLunchInterval.Controls.Add(tlpCookSupportPanel);
            pnlCookCurrentLunchInterval.Dock = DockStyle.Fill;
            pnlCookCurrentLunchInterval.Margin = new Padding(2);
            pnlCookCurrentLunchInterval.Name = "pnlCookCurrentLunchInterval";
            pnlCookCurrentLunchInterval.TabIndex = 0;
            pnlCookCurrentLunchInterval.Click += pnlCookCurrentLunchInterval_Click;
            // 
            // tlpCookSupportPanel
            // 
            tlpCookSupportPanel.ColumnCount = 2;
            tlpCookSupportPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tlpCookSupportPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tlpCookSupportPanel.Controls.Add(lblCookTime, 0, 0);
            tlpCookSupportPanel.Controls.Add(lblCookCurrentInterval, 0, 1);
            tlpCookSupportPanel.Controls.Add(lblCookGuests, 0, 2);
            tlpCookSupportPanel.Controls.Add(pnlLunchMealStatuses, 1, 0);
            tlpCookSupportPanel.SetRowSpan(pnlLunchMealStatuses, 3);
            tlpCookSupportPanel.Dock = DockStyle.Fill;
            tlpCookSupportPanel.Name = "tlpCookSupportPanel";
            tlpCookSupportPanel.RowCount = 3;
            tlpCookSupportPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33F));
            tlpCookSupportPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33F));
            tlpCookSupportPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33F));
            tlpCookSupportPanel.TabIndex = 0;
            // 
            // lblCookTime
            // 
            lblCookTime.BackColor = Color.FromArgb(40, 40, 40);
            lblCookTime.Dock = DockStyle.Fill;
            lblCookTime.Font = new Font("Microsoft Sans Serif", 16F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblCookTime.ForeColor = Color.White;
            lblCookTime.Margin = new Padding(1);
            lblCookTime.Name = "lblCookTime";
            lblCookTime.TabIndex = 0;
            lblCookTime.Text = "";
            lblCookTime.TextAlign = ContentAlignment.MiddleCenter;
            lblCookTime.Click += lblCookTime_Click;
            // 
            // lblCookCurrentInterval
            // 
            lblCookCurrentInterval.BackColor = Color.FromArgb(40, 40, 40);
            lblCookCurrentInterval.Dock = DockStyle.Fill;
            lblCookCurrentInterval.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblCookCurrentInterval.ForeColor = Color.White;
            lblCookCurrentInterval.Margin = new Padding(1);
            lblCookCurrentInterval.Name = "lblCookCurrentInterval";
            lblCookCurrentInterval.TabIndex = 1;
            lblCookCurrentInterval.Text = "";
            lblCookCurrentInterval.TextAlign = ContentAlignment.MiddleCenter;
            lblCookCurrentInterval.Click += lblCookCurrentInterval_Click;
            // 
            // lblCookGuests
            // 
            lblCookGuests.BackColor = Color.FromArgb(40, 40, 40);
            lblCookGuests.Dock = DockStyle.Fill;
            lblCookGuests.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblCookGuests.ForeColor = Color.White;
            lblCookGuests.Margin = new Padding(1);
            lblCookGuests.Name = "lblCookGuests";
            lblCookGuests.TabIndex = 2;
            lblCookGuests.Text = "";
            lblCookGuests.TextAlign = ContentAlignment.MiddleCenter;
            lblCookGuests.Click += lblCookGuests_Click;
            // 
            // pnlLunchMealStatuses
            // 
            pnlLunchMealStatuses.BackColor = Color.FromArgb(150, 150, 150);
            pnlLunchMealStatuses.Dock = DockStyle.Fill;
            pnlLunchMealStatuses.Margin = new Padding(1);
            pnlLunchMealStatuses.Name = "pnlLunchMealStatuses";
            pnlLunchMealStatuses.AutoScroll = true;
            pnlLunchMealStatuses.TabIndex = 3;
            // 
            // tlpCookUserPanel
            // 
            tlpCookUserPanel.ColumnCount = 1;
            tlpCookUserPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpCookUserPanel.Controls.Add(pnlCookUser1, 0, 0);
            tlpCookUserPanel.Controls.Add(pnlPreviousUsersAndExit, 0, 1);
            tlpCookUserPanel.Dock = DockStyle.Fill;
            tlpCookUserPanel.Margin = new Padding(0);
            tlpCookUserPanel.Name = "tlpCookUserPanel";
            tlpCookUserPanel.RowCount = 2;
            tlpCookUserPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 35F));
            tlpCookUserPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 65F));
            tlpCookUserPanel.TabIndex = 1;
            // 
            // pnlCookUser1
            // 
            pnlCookUser1.BackColor = Color.FromArgb(100, 100, 100);
            pnlCookUser1.Controls.Add(tlpCookUser1);
            pnlCookUser1.Dock = DockStyle.Fill;
            pnlCookUser1.Margin = new Padding(2);
            pnlCookUser1.Name = "pnlCookUser1";
            pnlCookUser1.TabIndex = 0;
            pnlCookUser1.Click += pnlCookUser1_Click;
            // 
            // tlpCookUser1
            // 
            tlpCookUser1.ColumnCount = 2;
            tlpCookUser1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 65F));
            tlpCookUser1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 35F));
            tlpCookUser1.Controls.Add(lblCookUser1, 0, 0);
            tlpCookUser1.Controls.Add(lblCookUserPrice1, 1, 0);
            tlpCookUser1.Controls.Add(lblCookMenuTitle1, 0, 1);
            tlpCookUser1.Controls.Add(pnlCookUser1MealDescription, 1, 1);
            tlpCookUser1.Dock = DockStyle.Fill;
            tlpCookUser1.Name = "tlpCookUser1";
            tlpCookUser1.RowCount = 2;
            tlpCookUser1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tlpCookUser1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tlpCookUser1.TabIndex = 0;
            tlpCookUser1.Click += pnlCookUser1_Click;
            // 
            // lblCookUser1
            // 
            lblCookUser1.BackColor = Color.FromArgb(100, 100, 100);
            lblCookUser1.Dock = DockStyle.Fill;
            lblCookUser1.Font = new Font("Microsoft Sans Serif", 20F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblCookUser1.ForeColor = Color.White;
            lblCookUser1.Margin = new Padding(1);
            lblCookUser1.Name = "lblCookUser1";
            lblCookUser1.TabIndex = 0;
            lblCookUser1.Text = "";
            lblCookUser1.TextAlign = ContentAlignment.MiddleLeft;
            lblCookUser1.Click += pnlCookUser1_Click;
            // 
            // lblCookUserPrice1
            // 
            lblCookUserPrice1.BackColor = Color.FromArgb(100, 100, 100);
            lblCookUserPrice1.Dock = DockStyle.Fill;
            lblCookUserPrice1.Font = new Font("Microsoft Sans Serif", 20F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblCookUserPrice1.ForeColor = Color.White;
            lblCookUserPrice1.Margin = new Padding(1);
            lblCookUserPrice1.Name = "lblCookUserPrice1";
            lblCookUserPrice1.TabIndex = 1;
            lblCookUserPrice1.Text = "";
            lblCookUserPrice1.TextAlign = ContentAlignment.MiddleRight;
            lblCookUserPrice1.Click += pnlCookUser1_Click;
            // 
            // lblCookMenuTitle1
            // 
            lblCookMenuTitle1.BackColor = Color.FromArgb(100, 100, 100);
            lblCookMenuTitle1.Dock = DockStyle.Fill;
            lblCookMenuTitle1.Font = new Font("Microsoft Sans Serif", 20F, FontStyle.Italic, GraphicsUnit.Point, 0);
            lblCookMenuTitle1.ForeColor = Color.White;
            lblCookMenuTitle1.Margin = new Padding(1);
            lblCookMenuTitle1.Name = "lblCookMenuTitle1";
            lblCookMenuTitle1.TabIndex = 2;
            lblCookMenuTitle1.Text = "";
            lblCookMenuTitle1.TextAlign = ContentAlignment.MiddleLeft;
            lblCookMenuTitle1.Click += pnlCookUser1_Click;
            // 
            // pnlCookUser1MealDescription
            // 
            pnlCookUser1MealDescription.BackColor = Color.FromArgb(100, 100, 100);
            pnlCookUser1MealDescription.Controls.Add(lblCookUser1MealDescription);
            pnlCookUser1MealDescription.Dock = DockStyle.Fill;
            pnlCookUser1MealDescription.Margin = new Padding(1);
            pnlCookUser1MealDescription.Name = "pnlCookUser1MealDescription";
            pnlCookUser1MealDescription.TabIndex = 3;
            pnlCookUser1MealDescription.Click += pnlCookUser1_Click;
            // 
            // lblCookUser1MealDescription
            // 
            lblCookUser1MealDescription.BackColor = Color.FromArgb(100, 100, 100);
            lblCookUser1MealDescription.Dock = DockStyle.Fill;
            lblCookUser1MealDescription.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblCookUser1MealDescription.ForeColor = Color.White;
            lblCookUser1MealDescription.Name = "lblCookUser1MealDescription";
            lblCookUser1MealDescription.TabIndex = 0;
            lblCookUser1MealDescription.Text = "";
            lblCookUser1MealDescription.TextAlign = ContentAlignment.MiddleLeft;
            lblCookUser1MealDescription.Click += pnlCookUser1_Click;
            // 
            // pnlPreviousUsersAndExit
            // 
            pnlPreviousUsersAndExit.BackColor = Color.FromArgb(150, 150, 150);
            pnlPreviousUsersAndExit.Controls.Add(tlpCookPreviousUsersAndExit);
            pnlPreviousUsersAndExit.Dock = DockStyle.Fill;
            pnlPreviousUsersAndExit.Margin = new Padding(2);
            pnlPreviousUsersAndExit.Name = "pnlPreviousUsersAndExit";
            pnlPreviousUsersAndExit.TabIndex = 1;
            // 
            // tlpCookPreviousUsersAndExit
            // 
            tlpCookPreviousUsersAndExit.ColumnCount = 1;
            tlpCookPreviousUsersAndExit.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpCookPreviousUsersAndExit.Controls.Add(pnlCookUser2, 0, 0);
            tlpCookPreviousUsersAndExit.Controls.Add(pnlCookUser3, 0, 1);
            tlpCookPreviousUsersAndExit.Controls.Add(pnlCookUser4, 0, 2);
            tlpCookPreviousUsersAndExit.Controls.Add(pnlCookUser5, 0, 3);
            tlpCookPreviousUsersAndExit.Controls.Add(pnlCookUser6, 0, 4);
            tlpCookPreviousUsersAndExit.Controls.Add(pnlCookUser7, 0, 5);
            tlpCookPreviousUsersAndExit.Controls.Add(pnlCookUser8, 0, 6);
            tlpCookPreviousUsersAndExit.Controls.Add(pnlCookUser9, 0, 7);
            tlpCookPreviousUsersAndExit.Controls.Add(pnlCookUser10, 0, 8);
            tlpCookPreviousUsersAndExit.Dock = DockStyle.Fill;
            tlpCookPreviousUsersAndExit.Name = "tlpCookPreviousUsersAndExit";
            tlpCookPreviousUsersAndExit.RowCount = 9;
            tlpCookPreviousUsersAndExit.RowStyles.Add(new RowStyle(SizeType.Percent, 11.11F));
            tlpCookPreviousUsersAndExit.RowStyles.Add(new RowStyle(SizeType.Percent, 11.11F));
            tlpCookPreviousUsersAndExit.RowStyles.Add(new RowStyle(SizeType.Percent, 11.11F));
            tlpCookPreviousUsersAndExit.RowStyles.Add(new RowStyle(SizeType.Percent, 11.11F));
            tlpCookPreviousUsersAndExit.RowStyles.Add(new RowStyle(SizeType.Percent, 11.11F));
            tlpCookPreviousUsersAndExit.RowStyles.Add(new RowStyle(SizeType.Percent, 11.11F));
            tlpCookPreviousUsersAndExit.RowStyles.Add(new RowStyle(SizeType.Percent, 11.11F));
            tlpCookPreviousUsersAndExit.RowStyles.Add(new RowStyle(SizeType.Percent, 11.11F));
            tlpCookPreviousUsersAndExit.RowStyles.Add(new RowStyle(SizeType.Percent, 11.11F));
            tlpCookPreviousUsersAndExit.TabIndex = 0;
            // 
            // pnlCookUser2
            // 
            pnlCookUser2.BackColor = Color.FromArgb(100, 100, 100);
            pnlCookUser2.Controls.Add(lblCookUser2);
            pnlCookUser2.Controls.Add(lblCookMenuTitle2);
            pnlCookUser2.Controls.Add(lblCookUserPrice2);
            pnlCookUser2.Dock = DockStyle.Fill;
            pnlCookUser2.Margin = new Padding(1);
            pnlCookUser2.Name = "pnlCookUser2";
            pnlCookUser2.TabIndex = 0;
            pnlCookUser2.Click += pnlCookUser_Click;
            // 
            // lblCookUser2
            // 
            lblCookUser2.BackColor = Color.FromArgb(100, 100, 100);
            lblCookUser2.Dock = DockStyle.Fill;
            lblCookUser2.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblCookUser2.ForeColor = Color.White;
            lblCookUser2.Name = "lblCookUser2";
            lblCookUser2.TabIndex = 0;
            lblCookUser2.Text = "";
            lblCookUser2.TextAlign = ContentAlignment.MiddleLeft;
            lblCookUser2.Click += lblCookUser_Click;
            // 
            // lblCookMenuTitle2
            // 
            lblCookMenuTitle2.BackColor = Color.FromArgb(100, 100, 100);
            lblCookMenuTitle2.Dock = DockStyle.Right;
            lblCookMenuTitle2.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Italic, GraphicsUnit.Point, 0);
            lblCookMenuTitle2.ForeColor = Color.White;
            lblCookMenuTitle2.Name = "lblCookMenuTitle2";
            lblCookMenuTitle2.Size = new Size(150, 40);
            lblCookMenuTitle2.TabIndex = 1;
            lblCookMenuTitle2.Text = "";
            lblCookMenuTitle2.TextAlign = ContentAlignment.MiddleLeft;
            lblCookMenuTitle2.Click += lblCookUser_Click;
            // 
            // lblCookUserPrice2
            // 
            lblCookUserPrice2.BackColor = Color.FromArgb(100, 100, 100);
            lblCookUserPrice2.Dock = DockStyle.Right;
            lblCookUserPrice2.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblCookUserPrice2.ForeColor = Color.White;
            lblCookUserPrice2.Name = "lblCookUserPrice2";
            lblCookUserPrice2.Size = new Size(70, 40);
            lblCookUserPrice2.TabIndex = 2;
            lblCookUserPrice2.Text = "";
            lblCookUserPrice2.TextAlign = ContentAlignment.MiddleRight;
            lblCookUserPrice2.Click += lblCookUser_Click;
            // 
            // pnlCookUser3
            // 
            pnlCookUser3.BackColor = Color.FromArgb(100, 100, 100);
            pnlCookUser3.Controls.Add(lblCookUser3);
            pnlCookUser3.Controls.Add(lblCookMenuTitle3);
            pnlCookUser3.Controls.Add(lblCookUserPrice3);
            pnlCookUser3.Dock = DockStyle.Fill;
            pnlCookUser3.Margin = new Padding(1);
            pnlCookUser3.Name = "pnlCookUser3";
            pnlCookUser3.TabIndex = 1;
            pnlCookUser3.Click += pnlCookUser_Click;
            // 
            // lblCookUser3
            // 
            lblCookUser3.BackColor = Color.FromArgb(100, 100, 100);
            lblCookUser3.Dock = DockStyle.Fill;
            lblCookUser3.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblCookUser3.ForeColor = Color.White;
            lblCookUser3.Name = "lblCookUser3";
            lblCookUser3.TabIndex = 0;
            lblCookUser3.Text = "";
            lblCookUser3.TextAlign = ContentAlignment.MiddleLeft;
            lblCookUser3.Click += lblCookUser_Click;
            // 
            // lblCookMenuTitle3
            // 
            lblCookMenuTitle3.BackColor = Color.FromArgb(100, 100, 100);
            lblCookMenuTitle3.Dock = DockStyle.Right;
            lblCookMenuTitle3.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Italic, GraphicsUnit.Point, 0);
            lblCookMenuTitle3.ForeColor = Color.White;
            lblCookMenuTitle3.Name = "lblCookMenuTitle3";
            lblCookMenuTitle3.Size = new Size(150, 40);
            lblCookMenuTitle3.TabIndex = 1;
            lblCookMenuTitle3.Text = "";
            lblCookMenuTitle3.TextAlign = ContentAlignment.MiddleLeft;
            lblCookMenuTitle3.Click += lblCookUser_Click;
            // 
            // lblCookUserPrice3
            // 
            lblCookUserPrice3.BackColor = Color.FromArgb(100, 100, 100);
            lblCookUserPrice3.Dock = DockStyle.Right;
            lblCookUserPrice3.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblCookUserPrice3.ForeColor = Color.White;
            lblCookUserPrice3.Name = "lblCookUserPrice3";
            lblCookUserPrice3.Size = new Size(70, 40);
            lblCookUserPrice3.TabIndex = 2;
            lblCookUserPrice3.Text = "";
            lblCookUserPrice3.TextAlign = ContentAlignment.MiddleRight;
            lblCookUserPrice3.Click += lblCookUser_Click;
            // 
            // pnlCookUser4
            // 
            pnlCookUser4.BackColor = Color.FromArgb(100, 100, 100);
            pnlCookUser4.Controls.Add(lblCookUser4);
            pnlCookUser4.Controls.Add(lblCookMenuTitle4);
            pnlCookUser4.Controls.Add(lblCookUserPrice4);
            pnlCookUser4.Dock = DockStyle.Fill;
            pnlCookUser4.Margin = new Padding(1);
            pnlCookUser4.Name = "pnlCookUser4";
            pnlCookUser4.TabIndex = 2;
            pnlCookUser4.Click += pnlCookUser_Click;
            // 
            // lblCookUser4
            // 
            lblCookUser4.BackColor = Color.FromArgb(100, 100, 100);
            lblCookUser4.Dock = DockStyle.Fill;
            lblCookUser4.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblCookUser4.ForeColor = Color.White;
            lblCookUser4.Name = "lblCookUser4";
            lblCookUser4.TabIndex = 0;
            lblCookUser4.Text = "";
            lblCookUser4.TextAlign = ContentAlignment.MiddleLeft;
            lblCookUser4.Click += lblCookUser_Click;
            // 
            // lblCookMenuTitle4
            // 
            lblCookMenuTitle4.BackColor = Color.FromArgb(100, 100, 100);
            lblCookMenuTitle4.Dock = DockStyle.Right;
            lblCookMenuTitle4.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Italic, GraphicsUnit.Point, 0);
            lblCookMenuTitle4.ForeColor = Color.White;
            lblCookMenuTitle4.Name = "lblCookMenuTitle4";
            lblCookMenuTitle4.Size = new Size(150, 40);
            lblCookMenuTitle4.TabIndex = 1;
            lblCookMenuTitle4.Text = "";
            lblCookMenuTitle4.TextAlign = ContentAlignment.MiddleLeft;
            lblCookMenuTitle4.Click += lblCookUser_Click;
            // 
            // lblCookUserPrice4
            // 
            lblCookUserPrice4.BackColor = Color.FromArgb(100, 100, 100);
            lblCookUserPrice4.Dock = DockStyle.Right;
            lblCookUserPrice4.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblCookUserPrice4.ForeColor = Color.White;
            lblCookUserPrice4.Name = "lblCookUserPrice4";
            lblCookUserPrice4.Size = new Size(70, 40);
            lblCookUserPrice4.TabIndex = 2;
            lblCookUserPrice4.Text = "";
            lblCookUserPrice4.TextAlign = ContentAlignment.MiddleRight;
            lblCookUserPrice4.Click += lblCookUser_Click;
            // 
            // pnlCookUser5
            // 
            pnlCookUser5.BackColor = Color.FromArgb(100, 100, 100);
            pnlCookUser5.Controls.Add(lblCookUser5);
            pnlCookUser5.Controls.Add(lblCookMenuTitle5);
            pnlCookUser5.Controls.Add(lblCookUserPrice5);
            pnlCookUser5.Dock = DockStyle.Fill;
            pnlCookUser5.Margin = new Padding(1);
            pnlCookUser5.Name = "pnlCookUser5";
            pnlCookUser5.TabIndex = 3;
            pnlCookUser5.Click += pnlCookUser_Click;
            // 
            // lblCookUser5
            // 
            lblCookUser5.BackColor = Color.FromArgb(100, 100, 100);
            lblCookUser5.Dock = DockStyle.Fill;
            lblCookUser5.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblCookUser5.ForeColor = Color.White;
            lblCookUser5.Name = "lblCookUser5";
            lblCookUser5.TabIndex = 0;
            lblCookUser5.Text = "";
            lblCookUser5.TextAlign = ContentAlignment.MiddleLeft;
            lblCookUser5.Click += lblCookUser_Click;
            // 
            // lblCookMenuTitle5
            // 
            lblCookMenuTitle5.BackColor = Color.FromArgb(100, 100, 100);
            lblCookMenuTitle5.Dock = DockStyle.Right;
            lblCookMenuTitle5.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Italic, GraphicsUnit.Point, 0);
            lblCookMenuTitle5.ForeColor = Color.White;
            lblCookMenuTitle5.Name = "lblCookMenuTitle5";
            lblCookMenuTitle5.Size = new Size(150, 40);
            lblCookMenuTitle5.TabIndex = 1;
            lblCookMenuTitle5.Text = "";
            lblCookMenuTitle5.TextAlign = ContentAlignment.MiddleLeft;
            lblCookMenuTitle5.Click += lblCookUser_Click;
            // 
            // lblCookUserPrice5
            // 
            lblCookUserPrice5.BackColor = Color.FromArgb(100, 100, 100);
            lblCookUserPrice5.Dock = DockStyle.Right;
            lblCookUserPrice5.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblCookUserPrice5.ForeColor = Color.White;
            lblCookUserPrice5.Name = "lblCookUserPrice5";
            lblCookUserPrice5.Size = new Size(70, 40);
            lblCookUserPrice5.TabIndex = 2;
            lblCookUserPrice5.Text = "";
            lblCookUserPrice5.TextAlign = ContentAlignment.MiddleRight;
            lblCookUserPrice5.Click += lblCookUser_Click;
            // 
            // pnlCookUser6
            // 
            pnlCookUser6.BackColor = Color.FromArgb(100, 100, 100);
            pnlCookUser6.Controls.Add(lblCookUser6);
            pnlCookUser6.Controls.Add(lblCookMenuTitle6);
            pnlCookUser6.Controls.Add(lblCookUserPrice6);
            pnlCookUser6.Dock = DockStyle.Fill;
            pnlCookUser6.Margin = new Padding(1);
            pnlCookUser6.Name = "pnlCookUser6";
            pnlCookUser6.TabIndex = 4;
            pnlCookUser6.Click += pnlCookUser_Click;
            // 
            // lblCookUser6
            // 
            lblCookUser6.BackColor = Color.FromArgb(100, 100, 100);
            lblCookUser6.Dock = DockStyle.Fill;
            lblCookUser6.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblCookUser6.ForeColor = Color.White;
            lblCookUser6.Name = "lblCookUser6";
            lblCookUser6.TabIndex = 0;
            lblCookUser6.Text = "";
            lblCookUser6.TextAlign = ContentAlignment.MiddleLeft;
            lblCookUser6.Click += lblCookUser_Click;
            // 
            // lblCookMenuTitle6
            // 
            lblCookMenuTitle6.BackColor = Color.FromArgb(100, 100, 100);
            lblCookMenuTitle6.Dock = DockStyle.Right;
            lblCookMenuTitle6.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Italic, GraphicsUnit.Point, 0);
            lblCookMenuTitle6.ForeColor = Color.White;
            lblCookMenuTitle6.Name = "lblCookMenuTitle6";
            lblCookMenuTitle6.Size = new Size(150, 40);
            lblCookMenuTitle6.TabIndex = 1;
            lblCookMenuTitle6.Text = "";
            lblCookMenuTitle6.TextAlign = ContentAlignment.MiddleLeft;
            lblCookMenuTitle6.Click += lblCookUser_Click;
            // 
            // lblCookUserPrice6
            // 
            lblCookUserPrice6.BackColor = Color.FromArgb(100, 100, 100);
            lblCookUserPrice6.Dock = DockStyle.Right;
            lblCookUserPrice6.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblCookUserPrice6.ForeColor = Color.White;
            lblCookUserPrice6.Name = "lblCookUserPrice6";
            lblCookUserPrice6.Size = new Size(70, 40);
            lblCookUserPrice6.TabIndex = 2;
            lblCookUserPrice6.Text = "";
            lblCookUserPrice6.TextAlign = ContentAlignment.MiddleRight;
            lblCookUserPrice6.Click += lblCookUser_Click;
            // 
            // pnlCookUser7
            // 
            pnlCookUser7.BackColor = Color.FromArgb(100, 100, 100);
            pnlCookUser7.Controls.Add(lblCookUser7);
            pnlCookUser7.Controls.Add(lblCookMenuTitle7);
            pnlCookUser7.Controls.Add(lblCookUserPrice7);
            pnlCookUser7.Dock = DockStyle.Fill;
            pnlCookUser7.Margin = new Padding(1);
            pnlCookUser7.Name = "pnlCookUser7";
            pnlCookUser7.TabIndex = 5;
            pnlCookUser7.Click += pnlCookUser_Click;
            // 
            // lblCookUser7
            // 
            lblCookUser7.BackColor = Color.FromArgb(100, 100, 100);
            lblCookUser7.Dock = DockStyle.Fill;
            lblCookUser7.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblCookUser7.ForeColor = Color.White;
            lblCookUser7.Name = "lblCookUser7";
            lblCookUser7.TabIndex = 0;
            lblCookUser7.Text = "";
            lblCookUser7.TextAlign = ContentAlignment.MiddleLeft;
            lblCookUser7.Click += lblCookUser_Click;
            // 
            // lblCookMenuTitle7
            // 
            lblCookMenuTitle7.BackColor = Color.FromArgb(100, 100, 100);
            lblCookMenuTitle7.Dock = DockStyle.Right;
            lblCookMenuTitle7.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Italic, GraphicsUnit.Point, 0);
            lblCookMenuTitle7.ForeColor = Color.White;
            lblCookMenuTitle7.Name = "lblCookMenuTitle7";
            lblCookMenuTitle7.Size = new Size(150, 40);
            lblCookMenuTitle7.TabIndex = 1;
            lblCookMenuTitle7.Text = "";
            lblCookMenuTitle7.TextAlign = ContentAlignment.MiddleLeft;
            lblCookMenuTitle7.Click += lblCookUser_Click;
            // 
            // lblCookUserPrice7
            // 
            lblCookUserPrice7.BackColor = Color.FromArgb(100, 100, 100);
            lblCookUserPrice7.Dock = DockStyle.Right;
            lblCookUserPrice7.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblCookUserPrice7.ForeColor = Color.White;
            lblCookUserPrice7.Name = "lblCookUserPrice7";
            lblCookUserPrice7.Size = new Size(70, 40);
            lblCookUserPrice7.TabIndex = 2;
            lblCookUserPrice7.Text = "";
            lblCookUserPrice7.TextAlign = ContentAlignment.MiddleRight;
            lblCookUserPrice7.Click += lblCookUser_Click;
            // 
            // pnlCookUser8
            // 
            pnlCookUser8.BackColor = Color.FromArgb(100, 100, 100);
            pnlCookUser8.Controls.Add(lblCookUser8);
            pnlCookUser8.Controls.Add(lblCookMenuTitle8);
            pnlCookUser8.Controls.Add(lblCookUserPrice8);
            pnlCookUser8.Dock = DockStyle.Fill;
            pnlCookUser8.Margin = new Padding(1);
            pnlCookUser8.Name = "pnlCookUser8";
            pnlCookUser8.TabIndex = 6;
            pnlCookUser8.Click += pnlCookUser_Click;
            // 
            // lblCookUser8
            // 
            lblCookUser8.BackColor = Color.FromArgb(100, 100, 100);
            lblCookUser8.Dock = DockStyle.Fill;
            lblCookUser8.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblCookUser8.ForeColor = Color.White;
            lblCookUser8.Name = "lblCookUser8";
            lblCookUser8.TabIndex = 0;
            lblCookUser8.Text = "";
            lblCookUser8.TextAlign = ContentAlignment.MiddleLeft;
            lblCookUser8.Click += lblCookUser_Click;
            // 
            // lblCookMenuTitle8
            // 
            lblCookMenuTitle8.BackColor = Color.FromArgb(100, 100, 100);
            lblCookMenuTitle8.Dock = DockStyle.Right;
            lblCookMenuTitle8.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Italic, GraphicsUnit.Point, 0);
            lblCookMenuTitle8.ForeColor = Color.White;
            lblCookMenuTitle8.Name = "lblCookMenuTitle8";
            lblCookMenuTitle8.Size = new Size(150, 40);
            lblCookMenuTitle8.TabIndex = 1;
            lblCookMenuTitle8.Text = "";
            lblCookMenuTitle8.TextAlign = ContentAlignment.MiddleLeft;
            lblCookMenuTitle8.Click += lblCookUser_Click;
            // 
            // lblCookUserPrice8
            // 
            lblCookUserPrice8.BackColor = Color.FromArgb(100, 100, 100);
            lblCookUserPrice8.Dock = DockStyle.Right;
            lblCookUserPrice8.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblCookUserPrice8.ForeColor = Color.White;
            lblCookUserPrice8.Name = "lblCookUserPrice8";
            lblCookUserPrice8.Size = new Size(70, 40);
            lblCookUserPrice8.TabIndex = 2;
            lblCookUserPrice8.Text = "";
            lblCookUserPrice8.TextAlign = ContentAlignment.MiddleRight;
            lblCookUserPrice8.Click += lblCookUser_Click;
            // 
            // pnlCookUser9
            // 
            pnlCookUser9.BackColor = Color.FromArgb(100, 100, 100);
            pnlCookUser9.Controls.Add(lblCookUser9);
            pnlCookUser9.Controls.Add(lblCookMenuTitle9);
            pnlCookUser9.Controls.Add(lblCookUserPrice9);
            pnlCookUser9.Dock = DockStyle.Fill;
            pnlCookUser9.Margin = new Padding(1);
            pnlCookUser9.Name = "pnlCookUser9";
            pnlCookUser9.TabIndex = 7;
            pnlCookUser9.Click += pnlCookUser_Click;
            // 
            // lblCookUser9
            // 
            lblCookUser9.BackColor = Color.FromArgb(100, 100, 100);
            lblCookUser9.Dock = DockStyle.Fill;
            lblCookUser9.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblCookUser9.ForeColor = Color.White;
            lblCookUser9.Name = "lblCookUser9";
            lblCookUser9.TabIndex = 0;
            lblCookUser9.Text = "";
            lblCookUser9.TextAlign = ContentAlignment.MiddleLeft;
            lblCookUser9.Click += lblCookUser_Click;
            // 
            // lblCookMenuTitle9
            // 
            lblCookMenuTitle9.BackColor = Color.FromArgb(100, 100, 100);
            lblCookMenuTitle9.Dock = DockStyle.Right;
            lblCookMenuTitle9.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Italic, GraphicsUnit.Point, 0);
            lblCookMenuTitle9.ForeColor = Color.White;
            lblCookMenuTitle9.Name = "lblCookMenuTitle9";
            lblCookMenuTitle9.Size = new Size(150, 40);
            lblCookMenuTitle9.TabIndex = 1;
            lblCookMenuTitle9.Text = "";
            lblCookMenuTitle9.TextAlign = ContentAlignment.MiddleLeft;
            lblCookMenuTitle9.Click += lblCookUser_Click;
            // 
            // lblCookUserPrice9
            // 
            lblCookUserPrice9.BackColor = Color.FromArgb(100, 100, 100);
            lblCookUserPrice9.Dock = DockStyle.Right;
            lblCookUserPrice9.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblCookUserPrice9.ForeColor = Color.White;
            lblCookUserPrice9.Name = "lblCookUserPrice9";
            lblCookUserPrice9.Size = new Size(70, 40);
            lblCookUserPrice9.TabIndex = 2;
            lblCookUserPrice9.Text = "";
            lblCookUserPrice9.TextAlign = ContentAlignment.MiddleRight;
            lblCookUserPrice9.Click += lblCookUser_Click;
            // 
            // pnlCookUser10
            // 
            pnlCookUser10.BackColor = Color.FromArgb(100, 100, 100);
            pnlCookUser10.Controls.Add(lblCookUser10);
            pnlCookUser10.Controls.Add(lblCookMenuTitle10);
            pnlCookUser10.Controls.Add(lblCookUserPrice10);
            pnlCookUser10.Dock = DockStyle.Fill;
            pnlCookUser10.Margin = new Padding(1);
            pnlCookUser10.Name = "pnlCookUser10";
            pnlCookUser10.TabIndex = 8;
            pnlCookUser10.Click += pnlCookUser_Click;
            // 
            // lblCookUser10
            // 
            lblCookUser10.BackColor = Color.FromArgb(100, 100, 100);
            lblCookUser10.Dock = DockStyle.Fill;
            lblCookUser10.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblCookUser10.ForeColor = Color.White;
            lblCookUser10.Name = "lblCookUser10";
            lblCookUser10.TabIndex = 0;
            lblCookUser10.Text = "";
            lblCookUser10.TextAlign = ContentAlignment.MiddleLeft;
            lblCookUser10.Click += lblCookUser_Click;
            // 
            // lblCookMenuTitle10
            // 
            lblCookMenuTitle10.BackColor = Color.FromArgb(100, 100, 100);
            lblCookMenuTitle10.Dock = DockStyle.Right;
            lblCookMenuTitle10.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Italic, GraphicsUnit.Point, 0);
            lblCookMenuTitle10.ForeColor = Color.White;
            lblCookMenuTitle10.Name = "lblCookMenuTitle10";
            lblCookMenuTitle10.Size = new Size(150, 40);
            lblCookMenuTitle10.TabIndex = 1;
            lblCookMenuTitle10.Text = "";
            lblCookMenuTitle10.TextAlign = ContentAlignment.MiddleLeft;
            lblCookMenuTitle10.Click += lblCookUser_Click;
            // 
            // lblCookUserPrice10
            // 
            lblCookUserPrice10.BackColor = Color.FromArgb(100, 100, 100);
            lblCookUserPrice10.Dock = DockStyle.Right;
            lblCookUserPrice10.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblCookUserPrice10.ForeColor = Color.White;
            lblCookUserPrice10.Name = "lblCookUserPrice10";
            lblCookUserPrice10.Size = new Size(70, 40);
            lblCookUserPrice10.TabIndex = 2;
            lblCookUserPrice10.Text = "";
            lblCookUserPrice10.TextAlign = ContentAlignment.MiddleRight;
            lblCookUserPrice10.Click += lblCookUser_Click;
            // 
            // sspStatus
            // 
            sspStatus.Items.AddRange(new ToolStripItem[] { sslStatus, sslCurrentStatus });
            sspStatus.Location = new Point(0, 778);
            sspStatus.Name = "sspStatus";
            sspStatus.Size = new Size(1280, 22);
            sspStatus.TabIndex = 1;
            // 
            // sslStatus
            // 
            sslStatus.Name = "sslStatus";
            sslStatus.Size = new Size(42, 17);
            sslStatus.Text = "Status:";
            // 
            // sslCurrentStatus
            // 
            sslCurrentStatus.Name = "sslCurrentStatus";
            sslCurrentStatus.Size = new Size(0, 17);
            // 
            // timerCurrentUserCuntdown
            // 
            timerCurrentUserCuntdown.Interval = 1000;
            timerCurrentUserCuntdown.Tick += timerSeconds_Tick;
            // 
            // timerMinutes
            // 
            timerMinutes.Interval = 60000;
            timerMinutes.Tick += timerMinutes_Tick;
            // 
            // backgroundGetOrderedMenus
            // 
            backgroundGetOrderedMenus.DoWork += backgroundGetOrderedMenus_DoWork;
            backgroundGetOrderedMenus.RunWorkerCompleted += backgroundGetOrderedMenus_RunWorkerCompleted;
            // 
            // backgroundOrderMenu
            // 
            backgroundOrderMenu.DoWork += backgroundOrderMenu_DoWork;
            backgroundOrderMenu.RunWorkerCompleted += backgroundOrderMenu_RunWorkerCompleted;
            // 
            // backgroundSaveServedLunch
            // 
            backgroundSaveServedLunch.DoWork += backgroundSaveServedLunch_DoWork;
            // 
            // backgroundSyncCodeks
            // 
            backgroundSyncCodeks.DoWork += backgroundSyncCodeks_DoWork;
            backgroundSyncCodeks.RunWorkerCompleted += backgroundSyncCodeks_RunWorkerCompleted;
            // 
            // MainForm
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(150, 150, 150);
            ClientSize = new Size(1280, 800);
            Controls.Add(sctUserAndCook);
            Controls.Add(sspStatus);
            Font = new Font("Microsoft Sans Serif", 8.25F);
            FormBorderStyle = FormBorderStyle.None;
            Name = "MainForm";
            StartPosition = FormStartPosition.Manual;
            Text = "Lunch";
            WindowState = FormWindowState.Maximized;
            FormClosing += MainForm_FormClosing;
            Shown += MainForm_Shown;
            sctUserAndCook.Panel1.ResumeLayout(false);
            sctUserAndCook.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)sctUserAndCook).EndInit();
            sctUserAndCook.ResumeLayout(false);
            pnlLunchSelection.ResumeLayout(false);
            tlpUserDays.ResumeLayout(false);
            pnlFirstDay.ResumeLayout(false);
            pnlSecondDay.ResumeLayout(false);
            pnlThirdDay.ResumeLayout(false);
            pnlFourthDay.ResumeLayout(false);
            pnlFifthDay.ResumeLayout(false);
            pnlSixthDay.ResumeLayout(false);
            pnlSeventhDay.ResumeLayout(false);
            pnlOptions.ResumeLayout(false);
            tlpUserOptions.ResumeLayout(false);
            pnlCurrentUserAndLunch.ResumeLayout(false);
            pnlUserSelectedInterval.ResumeLayout(false);
            pnlSelectedPeriod.ResumeLayout(false);
            tlpLunchPeriod.ResumeLayout(false);
            pnlConfirmOrder.ResumeLayout(false);
            pnlExit.ResumeLayout(false);
            tlpCook.ResumeLayout(false);
            pnlCookCurrentLunchInterval.ResumeLayout(false);
            tlpCookSupportPanel.ResumeLayout(false);
            pnlLunchMealStatuses.ResumeLayout(false);
            tlpCookUserPanel.ResumeLayout(false);
            pnlCookUser1.ResumeLayout(false);
            tlpCookUser1.ResumeLayout(false);
            pnlCookUser1MealDescription.ResumeLayout(false);
            pnlPreviousUsersAndExit.ResumeLayout(false);
            tlpCookPreviousUsersAndExit.ResumeLayout(false);
            pnlCookUser2.ResumeLayout(false);
            pnlCookUser3.ResumeLayout(false);
            pnlCookUser4.ResumeLayout(false);
            pnlCookUser5.ResumeLayout(false);
            pnlCookUser6.ResumeLayout(false);
            pnlCookUser7.ResumeLayout(false);
            pnlCookUser8.ResumeLayout(false);
            pnlCookUser9.ResumeLayout(false);
            pnlCookUser10.ResumeLayout(false);
            sspStatus.ResumeLayout(false);
            sspStatus.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
