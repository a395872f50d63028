namespace LED_VALLAVIO
{
    partial class FormMain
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.文件ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.模板ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.删除模板ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.打开ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.打开模板文件ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.打开日志ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.查看实时数据ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.工具ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.软开屏ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.软关屏ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.led测试ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.全屏红ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.取消测试ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.搜索设备ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dA极性ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.正极性ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.负极性ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.oE极性ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.低有效ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.高有效ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.皮肤ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.默认ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.灰色ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.粉色ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.紫色ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mSNToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.科技黑ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.波浪ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.macOSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.随机ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.帮助ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.前往官网下载最新版本ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.手动更新ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.关于ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.发送数据ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.请保持程序开启状态否则数据不会自动刷新ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.FileCkListBox = new System.Windows.Forms.CheckedListBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.Panel_Info = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip2 = new System.Windows.Forms.ToolTip(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.stuntBox = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.IsMutleLineShow = new System.Windows.Forms.CheckBox();
            this.IsShowSecond = new System.Windows.Forms.CheckBox();
            this.IsShowMinute = new System.Windows.Forms.CheckBox();
            this.IsShowHour = new System.Windows.Forms.CheckBox();
            this.IsShowDay = new System.Windows.Forms.CheckBox();
            this.IsShowWeek = new System.Windows.Forms.CheckBox();
            this.IsShowMonth = new System.Windows.Forms.CheckBox();
            this.IsShowYear = new System.Windows.Forms.CheckBox();
            this.button1 = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.FontBold = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.IsVCenter = new System.Windows.Forms.ComboBox();
            this.FontSize = new System.Windows.Forms.ComboBox();
            this.nAlignment = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.TypeList = new System.Windows.Forms.ListBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.label19 = new System.Windows.Forms.Label();
            this.textDo = new System.Windows.Forms.TextBox();
            this.button10 = new System.Windows.Forms.Button();
            this.DataTypeBox = new System.Windows.Forms.ComboBox();
            this.label27 = new System.Windows.Forms.Label();
            this.jiemuListBox = new System.Windows.Forms.ListBox();
            this.button2 = new System.Windows.Forms.Button();
            this.areaStr = new System.Windows.Forms.TextBox();
            this.button3 = new System.Windows.Forms.Button();
            this.area_h = new System.Windows.Forms.NumericUpDown();
            this.area_w = new System.Windows.Forms.NumericUpDown();
            this.area_y = new System.Windows.Forms.NumericUpDown();
            this.area_x = new System.Windows.Forms.NumericUpDown();
            this.label22 = new System.Windows.Forms.Label();
            this.button6 = new System.Windows.Forms.Button();
            this.label23 = new System.Windows.Forms.Label();
            this.btn_savegif = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.playTime = new System.Windows.Forms.TextBox();
            this.IpStr = new System.Windows.Forms.TextBox();
            this.width = new System.Windows.Forms.TextBox();
            this.color = new System.Windows.Forms.TextBox();
            this.height = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.button8 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.parkCode = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.typeName = new System.Windows.Forms.ComboBox();
            this.length = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.ApiKey = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.LedApi = new System.Windows.Forms.TextBox();
            this.Code = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.button7 = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.button4 = new System.Windows.Forms.Button();
            this.txt_XuanChuan = new System.Windows.Forms.TextBox();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.button5 = new System.Windows.Forms.Button();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.button9 = new System.Windows.Forms.Button();
            this.menuStrip1.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.tabPage5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.area_h)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.area_w)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.area_y)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.area_x)).BeginInit();
            this.tabPage3.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.文件ToolStripMenuItem,
            this.打开ToolStripMenuItem,
            this.工具ToolStripMenuItem,
            this.皮肤ToolStripMenuItem,
            this.帮助ToolStripMenuItem1,
            this.发送数据ToolStripMenuItem,
            this.请保持程序开启状态否则数据不会自动刷新ToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(949, 25);
            this.menuStrip1.TabIndex = 24;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // 文件ToolStripMenuItem
            // 
            this.文件ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.模板ToolStripMenuItem,
            this.删除模板ToolStripMenuItem});
            this.文件ToolStripMenuItem.Name = "文件ToolStripMenuItem";
            this.文件ToolStripMenuItem.Size = new System.Drawing.Size(44, 21);
            this.文件ToolStripMenuItem.Text = "文件";
            // 
            // 模板ToolStripMenuItem
            // 
            this.模板ToolStripMenuItem.Name = "模板ToolStripMenuItem";
            this.模板ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.模板ToolStripMenuItem.Text = "新建模板";
            this.模板ToolStripMenuItem.Click += new System.EventHandler(this.模板ToolStripMenuItem_Click);
            // 
            // 删除模板ToolStripMenuItem
            // 
            this.删除模板ToolStripMenuItem.Name = "删除模板ToolStripMenuItem";
            this.删除模板ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.删除模板ToolStripMenuItem.Text = "删除模板";
            this.删除模板ToolStripMenuItem.Click += new System.EventHandler(this.删除模板ToolStripMenuItem_Click);
            // 
            // 打开ToolStripMenuItem
            // 
            this.打开ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.打开模板文件ToolStripMenuItem,
            this.打开日志ToolStripMenuItem,
            this.查看实时数据ToolStripMenuItem});
            this.打开ToolStripMenuItem.Name = "打开ToolStripMenuItem";
            this.打开ToolStripMenuItem.Size = new System.Drawing.Size(44, 21);
            this.打开ToolStripMenuItem.Text = "打开";
            // 
            // 打开模板文件ToolStripMenuItem
            // 
            this.打开模板文件ToolStripMenuItem.Name = "打开模板文件ToolStripMenuItem";
            this.打开模板文件ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.打开模板文件ToolStripMenuItem.Text = "打开模板";
            this.打开模板文件ToolStripMenuItem.Click += new System.EventHandler(this.打开模板文件ToolStripMenuItem_Click);
            // 
            // 打开日志ToolStripMenuItem
            // 
            this.打开日志ToolStripMenuItem.Name = "打开日志ToolStripMenuItem";
            this.打开日志ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.打开日志ToolStripMenuItem.Text = "打开日志";
            this.打开日志ToolStripMenuItem.Click += new System.EventHandler(this.打开日志ToolStripMenuItem_Click);
            // 
            // 查看实时数据ToolStripMenuItem
            // 
            this.查看实时数据ToolStripMenuItem.Name = "查看实时数据ToolStripMenuItem";
            this.查看实时数据ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.查看实时数据ToolStripMenuItem.Text = "接口实时数据";
            this.查看实时数据ToolStripMenuItem.Click += new System.EventHandler(this.查看实时数据ToolStripMenuItem_Click);
            // 
            // 工具ToolStripMenuItem
            // 
            this.工具ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.软开屏ToolStripMenuItem,
            this.软关屏ToolStripMenuItem,
            this.led测试ToolStripMenuItem,
            this.搜索设备ToolStripMenuItem,
            this.dA极性ToolStripMenuItem,
            this.oE极性ToolStripMenuItem});
            this.工具ToolStripMenuItem.Name = "工具ToolStripMenuItem";
            this.工具ToolStripMenuItem.Size = new System.Drawing.Size(44, 21);
            this.工具ToolStripMenuItem.Text = "工具";
            // 
            // 软开屏ToolStripMenuItem
            // 
            this.软开屏ToolStripMenuItem.Name = "软开屏ToolStripMenuItem";
            this.软开屏ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.软开屏ToolStripMenuItem.Text = "软开屏";
            this.软开屏ToolStripMenuItem.Click += new System.EventHandler(this.软开屏ToolStripMenuItem_Click);
            // 
            // 软关屏ToolStripMenuItem
            // 
            this.软关屏ToolStripMenuItem.Name = "软关屏ToolStripMenuItem";
            this.软关屏ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.软关屏ToolStripMenuItem.Text = "软关屏";
            this.软关屏ToolStripMenuItem.Click += new System.EventHandler(this.软关屏ToolStripMenuItem_Click);
            // 
            // led测试ToolStripMenuItem
            // 
            this.led测试ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.全屏红ToolStripMenuItem,
            this.取消测试ToolStripMenuItem});
            this.led测试ToolStripMenuItem.Name = "led测试ToolStripMenuItem";
            this.led测试ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.led测试ToolStripMenuItem.Text = "led测试";
            // 
            // 全屏红ToolStripMenuItem
            // 
            this.全屏红ToolStripMenuItem.Name = "全屏红ToolStripMenuItem";
            this.全屏红ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.全屏红ToolStripMenuItem.Text = "全屏红";
            this.全屏红ToolStripMenuItem.Click += new System.EventHandler(this.全屏红ToolStripMenuItem_Click);
            // 
            // 取消测试ToolStripMenuItem
            // 
            this.取消测试ToolStripMenuItem.Name = "取消测试ToolStripMenuItem";
            this.取消测试ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.取消测试ToolStripMenuItem.Text = "取消测试";
            this.取消测试ToolStripMenuItem.Click += new System.EventHandler(this.取消测试ToolStripMenuItem_Click);
            // 
            // 搜索设备ToolStripMenuItem
            // 
            this.搜索设备ToolStripMenuItem.Name = "搜索设备ToolStripMenuItem";
            this.搜索设备ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.搜索设备ToolStripMenuItem.Text = "搜索设备";
            this.搜索设备ToolStripMenuItem.Click += new System.EventHandler(this.搜索设备ToolStripMenuItem_Click);
            // 
            // dA极性ToolStripMenuItem
            // 
            this.dA极性ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.正极性ToolStripMenuItem,
            this.负极性ToolStripMenuItem});
            this.dA极性ToolStripMenuItem.Name = "dA极性ToolStripMenuItem";
            this.dA极性ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.dA极性ToolStripMenuItem.Text = "DA极性";
            // 
            // 正极性ToolStripMenuItem
            // 
            this.正极性ToolStripMenuItem.Name = "正极性ToolStripMenuItem";
            this.正极性ToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.正极性ToolStripMenuItem.Text = "正极性";
            this.正极性ToolStripMenuItem.Click += new System.EventHandler(this.正极性ToolStripMenuItem_Click);
            // 
            // 负极性ToolStripMenuItem
            // 
            this.负极性ToolStripMenuItem.Name = "负极性ToolStripMenuItem";
            this.负极性ToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.负极性ToolStripMenuItem.Text = "负极性";
            this.负极性ToolStripMenuItem.Click += new System.EventHandler(this.负极性ToolStripMenuItem_Click);
            // 
            // oE极性ToolStripMenuItem
            // 
            this.oE极性ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.低有效ToolStripMenuItem1,
            this.高有效ToolStripMenuItem1});
            this.oE极性ToolStripMenuItem.Name = "oE极性ToolStripMenuItem";
            this.oE极性ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.oE极性ToolStripMenuItem.Text = "OE极性";
            // 
            // 低有效ToolStripMenuItem1
            // 
            this.低有效ToolStripMenuItem1.Name = "低有效ToolStripMenuItem1";
            this.低有效ToolStripMenuItem1.Size = new System.Drawing.Size(112, 22);
            this.低有效ToolStripMenuItem1.Text = "低有效";
            this.低有效ToolStripMenuItem1.Click += new System.EventHandler(this.低有效ToolStripMenuItem1_Click);
            // 
            // 高有效ToolStripMenuItem1
            // 
            this.高有效ToolStripMenuItem1.Name = "高有效ToolStripMenuItem1";
            this.高有效ToolStripMenuItem1.Size = new System.Drawing.Size(112, 22);
            this.高有效ToolStripMenuItem1.Text = "高有效";
            this.高有效ToolStripMenuItem1.Click += new System.EventHandler(this.高有效ToolStripMenuItem1_Click);
            // 
            // 皮肤ToolStripMenuItem
            // 
            this.皮肤ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.默认ToolStripMenuItem,
            this.灰色ToolStripMenuItem,
            this.粉色ToolStripMenuItem,
            this.紫色ToolStripMenuItem,
            this.mSNToolStripMenuItem,
            this.科技黑ToolStripMenuItem,
            this.波浪ToolStripMenuItem,
            this.macOSToolStripMenuItem,
            this.随机ToolStripMenuItem});
            this.皮肤ToolStripMenuItem.Name = "皮肤ToolStripMenuItem";
            this.皮肤ToolStripMenuItem.Size = new System.Drawing.Size(44, 21);
            this.皮肤ToolStripMenuItem.Text = "皮肤";
            // 
            // 默认ToolStripMenuItem
            // 
            this.默认ToolStripMenuItem.Name = "默认ToolStripMenuItem";
            this.默认ToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.默认ToolStripMenuItem.Text = "默认";
            this.默认ToolStripMenuItem.Click += new System.EventHandler(this.默认ToolStripMenuItem_Click);
            // 
            // 灰色ToolStripMenuItem
            // 
            this.灰色ToolStripMenuItem.Name = "灰色ToolStripMenuItem";
            this.灰色ToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.灰色ToolStripMenuItem.Text = "灰色";
            this.灰色ToolStripMenuItem.Click += new System.EventHandler(this.灰色ToolStripMenuItem_Click);
            // 
            // 粉色ToolStripMenuItem
            // 
            this.粉色ToolStripMenuItem.Name = "粉色ToolStripMenuItem";
            this.粉色ToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.粉色ToolStripMenuItem.Text = "粉色";
            this.粉色ToolStripMenuItem.Click += new System.EventHandler(this.粉色ToolStripMenuItem_Click);
            // 
            // 紫色ToolStripMenuItem
            // 
            this.紫色ToolStripMenuItem.Name = "紫色ToolStripMenuItem";
            this.紫色ToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.紫色ToolStripMenuItem.Text = "紫色";
            this.紫色ToolStripMenuItem.Click += new System.EventHandler(this.紫色ToolStripMenuItem_Click);
            // 
            // mSNToolStripMenuItem
            // 
            this.mSNToolStripMenuItem.Name = "mSNToolStripMenuItem";
            this.mSNToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.mSNToolStripMenuItem.Text = "MSN";
            this.mSNToolStripMenuItem.Click += new System.EventHandler(this.mSNToolStripMenuItem_Click);
            // 
            // 科技黑ToolStripMenuItem
            // 
            this.科技黑ToolStripMenuItem.Name = "科技黑ToolStripMenuItem";
            this.科技黑ToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.科技黑ToolStripMenuItem.Text = "科技黑";
            this.科技黑ToolStripMenuItem.Click += new System.EventHandler(this.科技黑ToolStripMenuItem_Click);
            // 
            // 波浪ToolStripMenuItem
            // 
            this.波浪ToolStripMenuItem.Name = "波浪ToolStripMenuItem";
            this.波浪ToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.波浪ToolStripMenuItem.Text = "波浪";
            this.波浪ToolStripMenuItem.Click += new System.EventHandler(this.波浪ToolStripMenuItem_Click);
            // 
            // macOSToolStripMenuItem
            // 
            this.macOSToolStripMenuItem.Name = "macOSToolStripMenuItem";
            this.macOSToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.macOSToolStripMenuItem.Text = "MacOS";
            this.macOSToolStripMenuItem.Click += new System.EventHandler(this.macOSToolStripMenuItem_Click);
            // 
            // 随机ToolStripMenuItem
            // 
            this.随机ToolStripMenuItem.Name = "随机ToolStripMenuItem";
            this.随机ToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.随机ToolStripMenuItem.Text = "随机";
            this.随机ToolStripMenuItem.Click += new System.EventHandler(this.随机ToolStripMenuItem_Click);
            // 
            // 帮助ToolStripMenuItem1
            // 
            this.帮助ToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.前往官网下载最新版本ToolStripMenuItem,
            this.手动更新ToolStripMenuItem,
            this.关于ToolStripMenuItem});
            this.帮助ToolStripMenuItem1.Name = "帮助ToolStripMenuItem1";
            this.帮助ToolStripMenuItem1.Size = new System.Drawing.Size(44, 21);
            this.帮助ToolStripMenuItem1.Text = "帮助";
            // 
            // 前往官网下载最新版本ToolStripMenuItem
            // 
            this.前往官网下载最新版本ToolStripMenuItem.Name = "前往官网下载最新版本ToolStripMenuItem";
            this.前往官网下载最新版本ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.前往官网下载最新版本ToolStripMenuItem.Text = "下载中心";
            this.前往官网下载最新版本ToolStripMenuItem.Click += new System.EventHandler(this.前往官网下载最新版本ToolStripMenuItem_Click_1);
            // 
            // 手动更新ToolStripMenuItem
            // 
            this.手动更新ToolStripMenuItem.Name = "手动更新ToolStripMenuItem";
            this.手动更新ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.手动更新ToolStripMenuItem.Text = "手动更新";
            this.手动更新ToolStripMenuItem.Click += new System.EventHandler(this.检查更新ToolStripMenuItem_Click);
            // 
            // 关于ToolStripMenuItem
            // 
            this.关于ToolStripMenuItem.Name = "关于ToolStripMenuItem";
            this.关于ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.关于ToolStripMenuItem.Text = "关于";
            this.关于ToolStripMenuItem.Click += new System.EventHandler(this.关于ToolStripMenuItem_Click);
            // 
            // 发送数据ToolStripMenuItem
            // 
            this.发送数据ToolStripMenuItem.Name = "发送数据ToolStripMenuItem";
            this.发送数据ToolStripMenuItem.Size = new System.Drawing.Size(68, 21);
            this.发送数据ToolStripMenuItem.Text = "发送数据";
            this.发送数据ToolStripMenuItem.Click += new System.EventHandler(this.button5_Click);
            // 
            // 请保持程序开启状态否则数据不会自动刷新ToolStripMenuItem
            // 
            this.请保持程序开启状态否则数据不会自动刷新ToolStripMenuItem.Name = "请保持程序开启状态否则数据不会自动刷新ToolStripMenuItem";
            this.请保持程序开启状态否则数据不会自动刷新ToolStripMenuItem.Size = new System.Drawing.Size(248, 21);
            this.请保持程序开启状态否则数据不会自动刷新ToolStripMenuItem.Text = "请勿关闭该程序，否则数据不会自动刷新！";
            // 
            // FileCkListBox
            // 
            this.FileCkListBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.FileCkListBox.FormattingEnabled = true;
            this.FileCkListBox.Location = new System.Drawing.Point(6, 20);
            this.FileCkListBox.Name = "FileCkListBox";
            this.FileCkListBox.Size = new System.Drawing.Size(170, 436);
            this.FileCkListBox.TabIndex = 43;
            this.FileCkListBox.SelectedIndexChanged += new System.EventHandler(this.FileList_SelectedIndexChanged);
            this.FileCkListBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.kd_movejiemu);
            // 
            // groupBox7
            // 
            this.groupBox7.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox7.Controls.Add(this.FileCkListBox);
            this.groupBox7.Location = new System.Drawing.Point(3, 3);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(182, 461);
            this.groupBox7.TabIndex = 44;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "模板配置";
            // 
            // groupBox8
            // 
            this.groupBox8.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox8.Controls.Add(this.Panel_Info);
            this.groupBox8.Controls.Add(this.panel1);
            this.groupBox8.Location = new System.Drawing.Point(3, 3);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(717, 461);
            this.groupBox8.TabIndex = 45;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "LED区域展示";
            // 
            // Panel_Info
            // 
            this.Panel_Info.AutoSize = true;
            this.Panel_Info.Location = new System.Drawing.Point(6, 20);
            this.Panel_Info.Name = "Panel_Info";
            this.Panel_Info.Size = new System.Drawing.Size(35, 12);
            this.Panel_Info.TabIndex = 1;
            this.Panel_Info.Text = "坐标:";
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.AutoScroll = true;
            this.panel1.AutoScrollMargin = new System.Drawing.Size(10, 10);
            this.panel1.AutoSize = true;
            this.panel1.Location = new System.Drawing.Point(6, 44);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(10);
            this.panel1.Size = new System.Drawing.Size(705, 411);
            this.panel1.TabIndex = 0;
            this.panel1.Click += new System.EventHandler(this.Panel_Click);
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.modelInit);
            this.panel1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel_MouseMove);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.Location = new System.Drawing.Point(16, 28);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.groupBox7);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.groupBox8);
            this.splitContainer1.Size = new System.Drawing.Size(921, 477);
            this.splitContainer1.SplitterDistance = 193;
            this.splitContainer1.TabIndex = 46;
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.groupBox4);
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Size = new System.Drawing.Size(913, 264);
            this.tabPage6.TabIndex = 5;
            this.tabPage6.Text = "文本设置";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox4.Controls.Add(this.stuntBox);
            this.groupBox4.Controls.Add(this.label17);
            this.groupBox4.Controls.Add(this.label16);
            this.groupBox4.Controls.Add(this.groupBox5);
            this.groupBox4.Controls.Add(this.button1);
            this.groupBox4.Controls.Add(this.label10);
            this.groupBox4.Controls.Add(this.FontBold);
            this.groupBox4.Controls.Add(this.label12);
            this.groupBox4.Controls.Add(this.IsVCenter);
            this.groupBox4.Controls.Add(this.FontSize);
            this.groupBox4.Controls.Add(this.nAlignment);
            this.groupBox4.Controls.Add(this.label15);
            this.groupBox4.Controls.Add(this.TypeList);
            this.groupBox4.Controls.Add(this.label14);
            this.groupBox4.Controls.Add(this.label13);
            this.groupBox4.Location = new System.Drawing.Point(6, 6);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(728, 252);
            this.groupBox4.TabIndex = 41;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "区域文本配置";
            // 
            // stuntBox
            // 
            this.stuntBox.FormattingEnabled = true;
            this.stuntBox.Items.AddRange(new object[] {
            "0=立即显示",
            "1=随机",
            "2=左移",
            "3=右移",
            "4=上移",
            "5=下移",
            "6=连续左移",
            "7=连续右移",
            "8=连续上移",
            "9=连续下移",
            "10=闪烁",
            "11=激光字(向上)",
            "12=激光字(向下)",
            "13=激光字(向左)",
            "14=激光字(向右)",
            "15=水平交叉拉幕",
            "16=上下交叉拉幕",
            "17=左右切入",
            "18=上下切入",
            "19=左覆盖",
            "20=右覆盖",
            "21=上覆盖",
            "22=下覆盖",
            "23=水平百叶(左右)",
            "24=水平百叶(右左)",
            "25=垂直百叶(上下)",
            "26=垂直百叶(下上)",
            "27=左右对开",
            "28=上下对开",
            "29=左右闭合",
            "30=上下闭合",
            "31=向左拉伸",
            "32=向右拉伸",
            "33=向上拉伸",
            "34=向下拉伸",
            "35=分散向左拉伸",
            "36=分散向右拉伸",
            "37=冒泡",
            "38=下雪",
            "39=图文边框"});
            this.stuntBox.Location = new System.Drawing.Point(273, 168);
            this.stuntBox.Name = "stuntBox";
            this.stuntBox.Size = new System.Drawing.Size(121, 20);
            this.stuntBox.TabIndex = 56;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(200, 168);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(59, 12);
            this.label17.TabIndex = 55;
            this.label17.Text = "选择特技:";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(200, 202);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(221, 12);
            this.label16.TabIndex = 54;
            this.label16.Text = "时间区域的配置不包括对齐、居中、加粗";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.IsMutleLineShow);
            this.groupBox5.Controls.Add(this.IsShowSecond);
            this.groupBox5.Controls.Add(this.IsShowMinute);
            this.groupBox5.Controls.Add(this.IsShowHour);
            this.groupBox5.Controls.Add(this.IsShowDay);
            this.groupBox5.Controls.Add(this.IsShowWeek);
            this.groupBox5.Controls.Add(this.IsShowMonth);
            this.groupBox5.Controls.Add(this.IsShowYear);
            this.groupBox5.Location = new System.Drawing.Point(449, 38);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(246, 143);
            this.groupBox5.TabIndex = 53;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "内置时间控件";
            // 
            // IsMutleLineShow
            // 
            this.IsMutleLineShow.AutoSize = true;
            this.IsMutleLineShow.Location = new System.Drawing.Point(85, 93);
            this.IsMutleLineShow.Name = "IsMutleLineShow";
            this.IsMutleLineShow.Size = new System.Drawing.Size(96, 16);
            this.IsMutleLineShow.TabIndex = 52;
            this.IsMutleLineShow.Text = "是否多行显示";
            this.IsMutleLineShow.UseVisualStyleBackColor = true;
            // 
            // IsShowSecond
            // 
            this.IsShowSecond.AutoSize = true;
            this.IsShowSecond.Location = new System.Drawing.Point(15, 93);
            this.IsShowSecond.Name = "IsShowSecond";
            this.IsShowSecond.Size = new System.Drawing.Size(36, 16);
            this.IsShowSecond.TabIndex = 51;
            this.IsShowSecond.Text = "秒";
            this.IsShowSecond.UseVisualStyleBackColor = true;
            // 
            // IsShowMinute
            // 
            this.IsShowMinute.AutoSize = true;
            this.IsShowMinute.Location = new System.Drawing.Point(86, 66);
            this.IsShowMinute.Name = "IsShowMinute";
            this.IsShowMinute.Size = new System.Drawing.Size(36, 16);
            this.IsShowMinute.TabIndex = 50;
            this.IsShowMinute.Text = "分";
            this.IsShowMinute.UseVisualStyleBackColor = true;
            // 
            // IsShowHour
            // 
            this.IsShowHour.AutoSize = true;
            this.IsShowHour.Location = new System.Drawing.Point(15, 66);
            this.IsShowHour.Name = "IsShowHour";
            this.IsShowHour.Size = new System.Drawing.Size(36, 16);
            this.IsShowHour.TabIndex = 49;
            this.IsShowHour.Text = "时";
            this.IsShowHour.UseVisualStyleBackColor = true;
            // 
            // IsShowDay
            // 
            this.IsShowDay.AutoSize = true;
            this.IsShowDay.Location = new System.Drawing.Point(86, 42);
            this.IsShowDay.Name = "IsShowDay";
            this.IsShowDay.Size = new System.Drawing.Size(36, 16);
            this.IsShowDay.TabIndex = 48;
            this.IsShowDay.Text = "日";
            this.IsShowDay.UseVisualStyleBackColor = true;
            // 
            // IsShowWeek
            // 
            this.IsShowWeek.AutoSize = true;
            this.IsShowWeek.Location = new System.Drawing.Point(15, 42);
            this.IsShowWeek.Name = "IsShowWeek";
            this.IsShowWeek.Size = new System.Drawing.Size(36, 16);
            this.IsShowWeek.TabIndex = 47;
            this.IsShowWeek.Text = "周";
            this.IsShowWeek.UseVisualStyleBackColor = true;
            // 
            // IsShowMonth
            // 
            this.IsShowMonth.AutoSize = true;
            this.IsShowMonth.Location = new System.Drawing.Point(86, 20);
            this.IsShowMonth.Name = "IsShowMonth";
            this.IsShowMonth.Size = new System.Drawing.Size(36, 16);
            this.IsShowMonth.TabIndex = 46;
            this.IsShowMonth.Text = "月";
            this.IsShowMonth.UseVisualStyleBackColor = true;
            // 
            // IsShowYear
            // 
            this.IsShowYear.AutoSize = true;
            this.IsShowYear.Location = new System.Drawing.Point(15, 20);
            this.IsShowYear.Name = "IsShowYear";
            this.IsShowYear.Size = new System.Drawing.Size(36, 16);
            this.IsShowYear.TabIndex = 45;
            this.IsShowYear.Text = "年";
            this.IsShowYear.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(580, 191);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(115, 23);
            this.button1.TabIndex = 53;
            this.button1.Text = "保存";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(7, 15);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(65, 12);
            this.label10.TabIndex = 42;
            this.label10.Text = "选择区域：";
            // 
            // FontBold
            // 
            this.FontBold.FormattingEnabled = true;
            this.FontBold.Items.AddRange(new object[] {
            "加粗",
            "不加粗"});
            this.FontBold.Location = new System.Drawing.Point(273, 136);
            this.FontBold.Name = "FontBold";
            this.FontBold.Size = new System.Drawing.Size(121, 20);
            this.FontBold.TabIndex = 52;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(200, 52);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(59, 12);
            this.label12.TabIndex = 43;
            this.label12.Text = "字号大小:";
            // 
            // IsVCenter
            // 
            this.IsVCenter.FormattingEnabled = true;
            this.IsVCenter.Items.AddRange(new object[] {
            "置顶",
            "垂直居中"});
            this.IsVCenter.Location = new System.Drawing.Point(273, 108);
            this.IsVCenter.Name = "IsVCenter";
            this.IsVCenter.Size = new System.Drawing.Size(121, 20);
            this.IsVCenter.TabIndex = 51;
            // 
            // FontSize
            // 
            this.FontSize.FormattingEnabled = true;
            this.FontSize.Items.AddRange(new object[] {
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "14",
            "16",
            "18",
            "20",
            "22",
            "24",
            "28",
            "36",
            "48",
            "72",
            "100"});
            this.FontSize.Location = new System.Drawing.Point(273, 49);
            this.FontSize.Name = "FontSize";
            this.FontSize.Size = new System.Drawing.Size(121, 20);
            this.FontSize.TabIndex = 44;
            // 
            // nAlignment
            // 
            this.nAlignment.FormattingEnabled = true;
            this.nAlignment.Items.AddRange(new object[] {
            "左对齐",
            "右对齐",
            "水平居中",
            "单行文本"});
            this.nAlignment.Location = new System.Drawing.Point(273, 78);
            this.nAlignment.Name = "nAlignment";
            this.nAlignment.Size = new System.Drawing.Size(121, 20);
            this.nAlignment.TabIndex = 50;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(200, 136);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(59, 12);
            this.label15.TabIndex = 49;
            this.label15.Text = "是否加粗:";
            // 
            // TypeList
            // 
            this.TypeList.FormattingEnabled = true;
            this.TypeList.ItemHeight = 12;
            this.TypeList.Items.AddRange(new object[] {
            "项目名称",
            "时间区域",
            "宣传区域",
            "人数统计",
            "数据区域"});
            this.TypeList.Location = new System.Drawing.Point(9, 29);
            this.TypeList.Name = "TypeList";
            this.TypeList.Size = new System.Drawing.Size(153, 196);
            this.TypeList.TabIndex = 46;
            this.TypeList.SelectedIndexChanged += new System.EventHandler(this.TypeList_SelectedIndexChanged);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(200, 108);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(59, 12);
            this.label14.TabIndex = 48;
            this.label14.Text = "垂直居中:";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(200, 78);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(59, 12);
            this.label13.TabIndex = 47;
            this.label13.Text = "水平对齐:";
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.button9);
            this.tabPage5.Controls.Add(this.label19);
            this.tabPage5.Controls.Add(this.textDo);
            this.tabPage5.Controls.Add(this.button10);
            this.tabPage5.Controls.Add(this.DataTypeBox);
            this.tabPage5.Controls.Add(this.label27);
            this.tabPage5.Controls.Add(this.jiemuListBox);
            this.tabPage5.Controls.Add(this.button2);
            this.tabPage5.Controls.Add(this.areaStr);
            this.tabPage5.Controls.Add(this.button3);
            this.tabPage5.Controls.Add(this.area_h);
            this.tabPage5.Controls.Add(this.area_w);
            this.tabPage5.Controls.Add(this.area_y);
            this.tabPage5.Controls.Add(this.area_x);
            this.tabPage5.Controls.Add(this.label22);
            this.tabPage5.Controls.Add(this.button6);
            this.tabPage5.Controls.Add(this.label23);
            this.tabPage5.Controls.Add(this.btn_savegif);
            this.tabPage5.Controls.Add(this.label9);
            this.tabPage5.Controls.Add(this.label21);
            this.tabPage5.Controls.Add(this.label20);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(913, 264);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "自定义节目";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(433, 127);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(59, 12);
            this.label19.TabIndex = 53;
            this.label19.Text = "注意事项:";
            // 
            // textDo
            // 
            this.textDo.Enabled = false;
            this.textDo.Location = new System.Drawing.Point(433, 145);
            this.textDo.Multiline = true;
            this.textDo.Name = "textDo";
            this.textDo.Size = new System.Drawing.Size(453, 113);
            this.textDo.TabIndex = 52;
            // 
            // button10
            // 
            this.button10.Location = new System.Drawing.Point(433, 94);
            this.button10.Name = "button10";
            this.button10.Size = new System.Drawing.Size(75, 23);
            this.button10.TabIndex = 51;
            this.button10.Text = "保存";
            this.button10.UseVisualStyleBackColor = true;
            this.button10.Click += new System.EventHandler(this.button10_Click);
            // 
            // DataTypeBox
            // 
            this.DataTypeBox.FormattingEnabled = true;
            this.DataTypeBox.Items.AddRange(new object[] {
            "{名称}",
            "{宣传}",
            "{人数}",
            "{在场}",
            "{进场}",
            "{出场}",
            "{管理}",
            "{监理}",
            "{数据}",
            "{数据组}",
            "{进出人员}",
            "{内部人员}",
            "{外部人员}",
            "{在场}-{进场}-{出场}",
            "{管理}-{监理}",
            "{日期}",
            "{日期时间}"});
            this.DataTypeBox.Location = new System.Drawing.Point(236, 26);
            this.DataTypeBox.Name = "DataTypeBox";
            this.DataTypeBox.Size = new System.Drawing.Size(183, 20);
            this.DataTypeBox.TabIndex = 49;
            this.DataTypeBox.Text = "{名称}";
            this.DataTypeBox.SelectedIndexChanged += new System.EventHandler(this.cb_aSrtAreaStr);
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(14, 12);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(65, 12);
            this.label27.TabIndex = 47;
            this.label27.Text = "选择区域：";
            // 
            // jiemuListBox
            // 
            this.jiemuListBox.FormattingEnabled = true;
            this.jiemuListBox.ItemHeight = 12;
            this.jiemuListBox.Items.AddRange(new object[] {
            "人数统计",
            "时间区域",
            "数据区域",
            "项目名称",
            "宣传区域"});
            this.jiemuListBox.Location = new System.Drawing.Point(16, 26);
            this.jiemuListBox.Name = "jiemuListBox";
            this.jiemuListBox.Size = new System.Drawing.Size(135, 232);
            this.jiemuListBox.Sorted = true;
            this.jiemuListBox.TabIndex = 48;
            this.jiemuListBox.SelectedIndexChanged += new System.EventHandler(this.jiemuListBox_SelectedIndexChanged);
            this.jiemuListBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.kd_movejiemu);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(596, 94);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 24;
            this.button2.Text = "删除";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click_1);
            // 
            // areaStr
            // 
            this.areaStr.AcceptsReturn = true;
            this.areaStr.AcceptsTab = true;
            this.areaStr.Location = new System.Drawing.Point(167, 64);
            this.areaStr.Multiline = true;
            this.areaStr.Name = "areaStr";
            this.areaStr.Size = new System.Drawing.Size(252, 194);
            this.areaStr.TabIndex = 25;
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(514, 94);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(75, 23);
            this.button3.TabIndex = 23;
            this.button3.Text = "创建";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click_1);
            // 
            // area_h
            // 
            this.area_h.Location = new System.Drawing.Point(618, 64);
            this.area_h.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.area_h.Name = "area_h";
            this.area_h.Size = new System.Drawing.Size(75, 21);
            this.area_h.TabIndex = 22;
            this.area_h.MouseDown += new System.Windows.Forms.MouseEventHandler(this.area_x_ValueChanged);
            // 
            // area_w
            // 
            this.area_w.Location = new System.Drawing.Point(495, 64);
            this.area_w.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.area_w.Name = "area_w";
            this.area_w.Size = new System.Drawing.Size(75, 21);
            this.area_w.TabIndex = 21;
            this.area_w.MouseDown += new System.Windows.Forms.MouseEventHandler(this.area_x_ValueChanged);
            // 
            // area_y
            // 
            this.area_y.Location = new System.Drawing.Point(618, 26);
            this.area_y.Name = "area_y";
            this.area_y.Size = new System.Drawing.Size(75, 21);
            this.area_y.TabIndex = 20;
            this.area_y.MouseDown += new System.Windows.Forms.MouseEventHandler(this.area_x_ValueChanged);
            // 
            // area_x
            // 
            this.area_x.Location = new System.Drawing.Point(495, 26);
            this.area_x.Name = "area_x";
            this.area_x.Size = new System.Drawing.Size(75, 21);
            this.area_x.TabIndex = 19;
            this.area_x.MouseDown += new System.Windows.Forms.MouseEventHandler(this.area_x_ValueChanged);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(165, 29);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(65, 12);
            this.label22.TabIndex = 8;
            this.label22.Text = "区域展示：";
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(768, 94);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(81, 23);
            this.button6.TabIndex = 18;
            this.button6.Text = "测试发送图文";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(466, 28);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(23, 12);
            this.label23.TabIndex = 9;
            this.label23.Text = "x：";
            // 
            // btn_savegif
            // 
            this.btn_savegif.Location = new System.Drawing.Point(684, 94);
            this.btn_savegif.Name = "btn_savegif";
            this.btn_savegif.Size = new System.Drawing.Size(75, 23);
            this.btn_savegif.TabIndex = 17;
            this.btn_savegif.Text = "保存图文";
            this.btn_savegif.UseVisualStyleBackColor = true;
            this.btn_savegif.Click += new System.EventHandler(this.btn_savegif_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(576, 66);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(41, 12);
            this.label9.TabIndex = 12;
            this.label9.Text = "高度：";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(594, 28);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(23, 12);
            this.label21.TabIndex = 10;
            this.label21.Text = "y：";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(449, 66);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(41, 12);
            this.label20.TabIndex = 11;
            this.label20.Text = "宽度：";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.playTime);
            this.tabPage3.Controls.Add(this.IpStr);
            this.tabPage3.Controls.Add(this.width);
            this.tabPage3.Controls.Add(this.color);
            this.tabPage3.Controls.Add(this.height);
            this.tabPage3.Controls.Add(this.label18);
            this.tabPage3.Controls.Add(this.label24);
            this.tabPage3.Controls.Add(this.radioButton2);
            this.tabPage3.Controls.Add(this.radioButton1);
            this.tabPage3.Controls.Add(this.button8);
            this.tabPage3.Controls.Add(this.label1);
            this.tabPage3.Controls.Add(this.label3);
            this.tabPage3.Controls.Add(this.label4);
            this.tabPage3.Controls.Add(this.label2);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(913, 264);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "屏幕参数";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // playTime
            // 
            this.playTime.Location = new System.Drawing.Point(244, 150);
            this.playTime.MaxLength = 500;
            this.playTime.Name = "playTime";
            this.playTime.Size = new System.Drawing.Size(143, 21);
            this.playTime.TabIndex = 45;
            this.playTime.Text = "60";
            // 
            // IpStr
            // 
            this.IpStr.Location = new System.Drawing.Point(244, 85);
            this.IpStr.Name = "IpStr";
            this.IpStr.Size = new System.Drawing.Size(271, 21);
            this.IpStr.TabIndex = 35;
            this.IpStr.Text = "192.168.1.99";
            // 
            // width
            // 
            this.width.Location = new System.Drawing.Point(246, 117);
            this.width.Name = "width";
            this.width.Size = new System.Drawing.Size(109, 21);
            this.width.TabIndex = 28;
            this.width.Text = "256";
            // 
            // color
            // 
            this.color.Location = new System.Drawing.Point(244, 179);
            this.color.Name = "color";
            this.color.Size = new System.Drawing.Size(143, 21);
            this.color.TabIndex = 32;
            this.color.Text = "1";
            // 
            // height
            // 
            this.height.Location = new System.Drawing.Point(406, 112);
            this.height.Name = "height";
            this.height.Size = new System.Drawing.Size(109, 21);
            this.height.TabIndex = 30;
            this.height.Text = "128";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(146, 153);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(89, 12);
            this.label18.TabIndex = 44;
            this.label18.Text = "播放时间(秒)：";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(169, 55);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(65, 12);
            this.label24.TabIndex = 38;
            this.label24.Text = "发送方式：";
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Checked = true;
            this.radioButton2.Location = new System.Drawing.Point(246, 53);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(59, 16);
            this.radioButton2.TabIndex = 37;
            this.radioButton2.TabStop = true;
            this.radioButton2.Text = "固定IP";
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new System.Drawing.Point(311, 53);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(71, 16);
            this.radioButton1.TabIndex = 36;
            this.radioButton1.Text = "单机直连";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // button8
            // 
            this.button8.Location = new System.Drawing.Point(393, 150);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(122, 50);
            this.button8.TabIndex = 33;
            this.button8.Text = "设置";
            this.button8.UseVisualStyleBackColor = true;
            this.button8.Click += new System.EventHandler(this.button8_Click_1);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(194, 120);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 27;
            this.label1.Text = "屏宽：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(169, 182);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 31;
            this.label3.Text = "颜色基数：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(187, 88);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(47, 12);
            this.label4.TabIndex = 34;
            this.label4.Text = "LedIp：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(359, 120);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 29;
            this.label2.Text = "屏高：";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.groupBox1);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(913, 264);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "数据获取";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.parkCode);
            this.groupBox1.Controls.Add(this.label25);
            this.groupBox1.Controls.Add(this.typeName);
            this.groupBox1.Controls.Add(this.length);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.ApiKey);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.LedApi);
            this.groupBox1.Controls.Add(this.Code);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.button7);
            this.groupBox1.Location = new System.Drawing.Point(8, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(827, 252);
            this.groupBox1.TabIndex = 40;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "接口配置";
            this.groupBox1.Enter += new System.EventHandler(this.groupBox1_Enter);
            // 
            // parkCode
            // 
            this.parkCode.Location = new System.Drawing.Point(173, 135);
            this.parkCode.Name = "parkCode";
            this.parkCode.Size = new System.Drawing.Size(435, 21);
            this.parkCode.TabIndex = 30;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(102, 138);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(65, 12);
            this.label25.TabIndex = 29;
            this.label25.Text = "车场代码：";
            // 
            // typeName
            // 
            this.typeName.FormattingEnabled = true;
            this.typeName.Location = new System.Drawing.Point(175, 173);
            this.typeName.Name = "typeName";
            this.typeName.Size = new System.Drawing.Size(249, 20);
            this.typeName.TabIndex = 28;
            // 
            // length
            // 
            this.length.Location = new System.Drawing.Point(175, 202);
            this.length.Name = "length";
            this.length.Size = new System.Drawing.Size(249, 21);
            this.length.TabIndex = 27;
            this.length.Text = "4";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(104, 205);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(65, 12);
            this.label11.TabIndex = 26;
            this.label11.Text = "截取字长：";
            // 
            // ApiKey
            // 
            this.ApiKey.Location = new System.Drawing.Point(175, 102);
            this.ApiKey.Name = "ApiKey";
            this.ApiKey.Size = new System.Drawing.Size(433, 21);
            this.ApiKey.TabIndex = 19;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(104, 37);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 12);
            this.label5.TabIndex = 15;
            this.label5.Text = "接口地址：";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(128, 105);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(41, 12);
            this.label6.TabIndex = 16;
            this.label6.Text = "标识：";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(65, 70);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(107, 12);
            this.label7.TabIndex = 17;
            this.label7.Text = "账套/施工许可证：";
            // 
            // LedApi
            // 
            this.LedApi.Location = new System.Drawing.Point(175, 34);
            this.LedApi.Name = "LedApi";
            this.LedApi.Size = new System.Drawing.Size(433, 21);
            this.LedApi.TabIndex = 18;
            this.LedApi.Text = "http://localhost:1003/APP/LedApi/LedApi.ashx";
            // 
            // Code
            // 
            this.Code.Location = new System.Drawing.Point(175, 67);
            this.Code.Name = "Code";
            this.Code.Size = new System.Drawing.Size(433, 21);
            this.Code.TabIndex = 20;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(95, 173);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(77, 12);
            this.label8.TabIndex = 22;
            this.label8.Text = "数据源类型：";
            // 
            // button7
            // 
            this.button7.Location = new System.Drawing.Point(447, 171);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(161, 52);
            this.button7.TabIndex = 25;
            this.button7.Text = "保存";
            this.button7.UseVisualStyleBackColor = true;
            this.button7.Click += new System.EventHandler(this.button7_Click_1);
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Location = new System.Drawing.Point(16, 511);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(921, 290);
            this.tabControl1.TabIndex = 43;
            this.tabControl1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.kd_movejiemu);
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.groupBox3);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(913, 264);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "设置宣传语";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.button4);
            this.groupBox3.Controls.Add(this.txt_XuanChuan);
            this.groupBox3.Location = new System.Drawing.Point(3, 3);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(734, 261);
            this.groupBox3.TabIndex = 39;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "宣传语";
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(653, 192);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(75, 53);
            this.button4.TabIndex = 33;
            this.button4.Text = "设置";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // txt_XuanChuan
            // 
            this.txt_XuanChuan.Location = new System.Drawing.Point(9, 15);
            this.txt_XuanChuan.Multiline = true;
            this.txt_XuanChuan.Name = "txt_XuanChuan";
            this.txt_XuanChuan.Size = new System.Drawing.Size(624, 230);
            this.txt_XuanChuan.TabIndex = 35;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.button5);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(913, 264);
            this.tabPage1.TabIndex = 6;
            this.tabPage1.Text = "加载Flash";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(102, 52);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(75, 23);
            this.button5.TabIndex = 1;
            this.button5.Text = "button5";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button5_Click_1);
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.Text = "LED_VALLAVIO";
            this.notifyIcon1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseDoubleClick_1);
            // 
            // button9
            // 
            this.button9.Location = new System.Drawing.Point(768, 61);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(92, 23);
            this.button9.TabIndex = 54;
            this.button9.Text = "测试保存图文";
            this.button9.UseVisualStyleBackColor = true;
            this.button9.Click += new System.EventHandler(this.button9_Click);
            // 
            // FormMain
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(949, 813);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FormMain";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "LED配置工具";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.F_Main_Closing);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.SizeChanged += new System.EventHandler(this.F_Main_SizeChanged);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.area_h)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.area_w)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.area_y)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.area_x)).EndInit();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 打开ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 帮助ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 打开模板文件ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 打开日志ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 前往官网下载最新版本ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 查看实时数据ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 手动更新ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 工具ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 皮肤ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 默认ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 灰色ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 粉色ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 紫色ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mSNToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 科技黑ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 波浪ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 关于ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 软开屏ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 软关屏ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem led测试ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 全屏红ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 取消测试ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 搜索设备ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dA极性ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 正极性ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 负极性ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem oE极性ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 低有效ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 高有效ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem macOSToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 随机ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 请保持程序开启状态否则数据不会自动刷新ToolStripMenuItem;
        private System.Windows.Forms.CheckedListBox FileCkListBox;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStripMenuItem 发送数据ToolStripMenuItem;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ToolTip toolTip2;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ToolStripMenuItem 文件ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 模板ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 删除模板ToolStripMenuItem;
        private System.Windows.Forms.Label Panel_Info;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.ComboBox stuntBox;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.CheckBox IsMutleLineShow;
        private System.Windows.Forms.CheckBox IsShowSecond;
        private System.Windows.Forms.CheckBox IsShowMinute;
        private System.Windows.Forms.CheckBox IsShowHour;
        private System.Windows.Forms.CheckBox IsShowDay;
        private System.Windows.Forms.CheckBox IsShowWeek;
        private System.Windows.Forms.CheckBox IsShowMonth;
        private System.Windows.Forms.CheckBox IsShowYear;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox FontBold;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox IsVCenter;
        private System.Windows.Forms.ComboBox FontSize;
        private System.Windows.Forms.ComboBox nAlignment;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ListBox TypeList;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.Button button10;
        private System.Windows.Forms.ComboBox DataTypeBox;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.ListBox jiemuListBox;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.TextBox areaStr;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.NumericUpDown area_h;
        private System.Windows.Forms.NumericUpDown area_w;
        private System.Windows.Forms.NumericUpDown area_y;
        private System.Windows.Forms.NumericUpDown area_x;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Button btn_savegif;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TextBox playTime;
        private System.Windows.Forms.TextBox IpStr;
        private System.Windows.Forms.TextBox width;
        private System.Windows.Forms.TextBox color;
        private System.Windows.Forms.TextBox height;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.TextBox txt_XuanChuan;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.TextBox parkCode;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.ComboBox typeName;
        private System.Windows.Forms.TextBox length;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox ApiKey;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox LedApi;
        private System.Windows.Forms.TextBox Code;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.TextBox textDo;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Button button9;
    }
}
