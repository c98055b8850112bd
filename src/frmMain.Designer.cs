using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Obmevio
{
  public partial class frmMain
  {
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.Panel panel2;
    private System.Windows.Forms.TabControl tabControl1;
    private System.Windows.Forms.TabPage tabPage1;
    private System.Windows.Forms.TabPage tabPage2;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.TextBox txtPort;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.TextBox txtIP;
    private System.Windows.Forms.TabPage tabPage3;
    private System.Windows.Forms.Button bnFileBrowse;
    private System.Windows.Forms.TextBox txtFileName;
    private System.Windows.Forms.Label label13;
    private System.Windows.Forms.TextBox txtSign;
    private System.Windows.Forms.Label label21;
    private System.Windows.Forms.LinkLabel llUnPackS;
    private System.Windows.Forms.LinkLabel llPackS;
    private System.Windows.Forms.Label label17;
    private System.Windows.Forms.TextBox txtPercent;
    private System.Windows.Forms.Label label18;
    private System.Windows.Forms.Label label15;
    private System.Windows.Forms.TextBox txtPrice;
    private System.Windows.Forms.Label label16;
    private System.Windows.Forms.Label label14;
    private System.Windows.Forms.TextBox txtAddressIssue;
    private System.Windows.Forms.TextBox txtCRC;
    private System.Windows.Forms.Label label8;
    private System.Windows.Forms.LinkLabel llSign;
    private System.Windows.Forms.ProgressBar progressBar1;
    private System.Windows.Forms.TabPage tabPage5;
    private System.Windows.Forms.TextBox txtTCodeList;
    private System.Windows.Forms.TextBox txtTCode;
    private System.Windows.Forms.TextBox txtTSecret;
    private System.Windows.Forms.Label label20;
    private System.Windows.Forms.Label label22;
    private System.Windows.Forms.LinkLabel llSignVeify;
    private System.Windows.Forms.Label label9;
    private System.Windows.Forms.TextBox txtAddress;
    private System.Windows.Forms.LinkLabel llObmevioBuy;
    private System.Windows.Forms.Label lblTime;
    private System.Windows.Forms.Label label12;
    private System.Windows.Forms.Label label11;
    private System.Windows.Forms.TextBox txtRecentAmount;
    private System.Windows.Forms.Label label10;
    private System.Windows.Forms.Label label19;
    private System.Windows.Forms.TextBox txtRecentAddress;
    private System.Windows.Forms.Label label23;
    private System.Windows.Forms.TextBox txtAccountBalance;
    private System.Windows.Forms.Label label24;
    private System.Windows.Forms.LinkLabel llAccountBalance;
    private System.Windows.Forms.Label label25;
    private System.Windows.Forms.LinkLabel llCheck;
    private System.Windows.Forms.TextBox txtBalance;
    private System.Windows.Forms.Label label26;
    private System.Windows.Forms.LinkLabel llObmevioBuyIni;
    private System.Windows.Forms.LinkLabel llObmevioBuyName;
    private System.Windows.Forms.TabPage tabPage6;
    private System.Windows.Forms.TextBox txtLog;
    private System.Windows.Forms.Panel panel3;
    private System.Windows.Forms.TabControl tcSeller;
    private System.Windows.Forms.TabPage tabPage7;
    private System.Windows.Forms.Panel panel4;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.TabPage tabPage8;
    private System.Windows.Forms.TextBox txtAddressSeller;
    private System.Windows.Forms.Label label27;
    private System.Windows.Forms.Label label28;
    private System.Windows.Forms.TextBox txtPercentSeller;
    private System.Windows.Forms.Label label29;
    private System.Windows.Forms.LinkLabel llSellerModify;
    private System.Windows.Forms.LinkLabel llSellerAdd;
    private System.Windows.Forms.ListView lvSeller;
    private System.Windows.Forms.ColumnHeader colAddress;
    private System.Windows.Forms.ColumnHeader colPercent;
    private System.Windows.Forms.LinkLabel llSellerDelete;
    private System.Windows.Forms.ListBox lbModel;
    private System.Windows.Forms.LinkLabel llModelAddDelete;
    private System.Windows.Forms.LinkLabel llModelModify;
    private System.Windows.Forms.LinkLabel llModelAdd;
    private System.Windows.Forms.TextBox txtModel;
    private System.Windows.Forms.Label label30;
    private System.Windows.Forms.LinkLabel llSellerClear;
    private System.Windows.Forms.GroupBox groupBox2;
    private System.Windows.Forms.TabPage tabPage9;
    private System.Windows.Forms.Panel panel5;
    private System.Windows.Forms.TextBox txtProducer;
    private System.Windows.Forms.Label label32;
    private System.Windows.Forms.Label label31;
    private System.Windows.Forms.TextBox txtProductName;
    private System.Windows.Forms.TextBox txtProductType;
    private System.Windows.Forms.Label label33;
    private System.Windows.Forms.TextBox txtProductCapability;
    private System.Windows.Forms.Label label34;
    private System.Windows.Forms.TextBox txtProductContact;
    private System.Windows.Forms.Label label37;
    private System.Windows.Forms.TextBox txtProductParams;
    private System.Windows.Forms.Label label36;
    private System.Windows.Forms.TextBox txtProductUsage;
    private System.Windows.Forms.Label label35;
    private System.Windows.Forms.Panel panel6;
    private System.Windows.Forms.GroupBox groupBox3;
    private System.Windows.Forms.TextBox txtProductMemo;
    private System.Windows.Forms.Label lblInfo;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.TextBox txtPwd;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.GroupBox groupBox4;
    private System.Windows.Forms.TextBox txtPortVerify;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Label label7;
    private System.Windows.Forms.TextBox txtIPVerify;
    private System.Windows.Forms.LinkLabel llServerApply;

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof (frmMain));
      this.panel1 = new System.Windows.Forms.Panel();
      this.bnFileBrowse = new System.Windows.Forms.Button();
      this.txtFileName = new System.Windows.Forms.TextBox();
      this.label13 = new System.Windows.Forms.Label();
      this.tabControl1 = new System.Windows.Forms.TabControl();
      this.tabPage1 = new System.Windows.Forms.TabPage();
      this.panel3 = new System.Windows.Forms.Panel();
      this.tcSeller = new System.Windows.Forms.TabControl();
      this.tabPage7 = new System.Windows.Forms.TabPage();
      this.lvSeller = new System.Windows.Forms.ListView();
      this.colAddress = new System.Windows.Forms.ColumnHeader();
      this.colPercent = new System.Windows.Forms.ColumnHeader();
      this.tabPage8 = new System.Windows.Forms.TabPage();
      this.llModelAddDelete = new System.Windows.Forms.LinkLabel();
      this.llModelModify = new System.Windows.Forms.LinkLabel();
      this.llModelAdd = new System.Windows.Forms.LinkLabel();
      this.txtModel = new System.Windows.Forms.TextBox();
      this.label30 = new System.Windows.Forms.Label();
      this.lbModel = new System.Windows.Forms.ListBox();
      this.panel4 = new System.Windows.Forms.Panel();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.llSellerClear = new System.Windows.Forms.LinkLabel();
      this.llSellerDelete = new System.Windows.Forms.LinkLabel();
      this.llSellerModify = new System.Windows.Forms.LinkLabel();
      this.llSellerAdd = new System.Windows.Forms.LinkLabel();
      this.label28 = new System.Windows.Forms.Label();
      this.txtPercentSeller = new System.Windows.Forms.TextBox();
      this.label29 = new System.Windows.Forms.Label();
      this.txtAddressSeller = new System.Windows.Forms.TextBox();
      this.label27 = new System.Windows.Forms.Label();
      this.panel2 = new System.Windows.Forms.Panel();
      this.groupBox2 = new System.Windows.Forms.GroupBox();
      this.lblInfo = new System.Windows.Forms.Label();
      this.progressBar1 = new System.Windows.Forms.ProgressBar();
      this.txtSign = new System.Windows.Forms.TextBox();
      this.txtAddressIssue = new System.Windows.Forms.TextBox();
      this.llSignVeify = new System.Windows.Forms.LinkLabel();
      this.label14 = new System.Windows.Forms.Label();
      this.label16 = new System.Windows.Forms.Label();
      this.txtPrice = new System.Windows.Forms.TextBox();
      this.llSign = new System.Windows.Forms.LinkLabel();
      this.label15 = new System.Windows.Forms.Label();
      this.txtCRC = new System.Windows.Forms.TextBox();
      this.label18 = new System.Windows.Forms.Label();
      this.label8 = new System.Windows.Forms.Label();
      this.txtPercent = new System.Windows.Forms.TextBox();
      this.label17 = new System.Windows.Forms.Label();
      this.label21 = new System.Windows.Forms.Label();
      this.llUnPackS = new System.Windows.Forms.LinkLabel();
      this.llPackS = new System.Windows.Forms.LinkLabel();
      this.tabPage9 = new System.Windows.Forms.TabPage();
      this.panel6 = new System.Windows.Forms.Panel();
      this.groupBox3 = new System.Windows.Forms.GroupBox();
      this.txtProductMemo = new System.Windows.Forms.TextBox();
      this.panel5 = new System.Windows.Forms.Panel();
      this.txtProductContact = new System.Windows.Forms.TextBox();
      this.label37 = new System.Windows.Forms.Label();
      this.txtProductParams = new System.Windows.Forms.TextBox();
      this.label36 = new System.Windows.Forms.Label();
      this.txtProductUsage = new System.Windows.Forms.TextBox();
      this.label35 = new System.Windows.Forms.Label();
      this.txtProductCapability = new System.Windows.Forms.TextBox();
      this.label34 = new System.Windows.Forms.Label();
      this.txtProductType = new System.Windows.Forms.TextBox();
      this.label33 = new System.Windows.Forms.Label();
      this.txtProducer = new System.Windows.Forms.TextBox();
      this.label32 = new System.Windows.Forms.Label();
      this.label31 = new System.Windows.Forms.Label();
      this.txtProductName = new System.Windows.Forms.TextBox();
      this.tabPage3 = new System.Windows.Forms.TabPage();
      this.llObmevioBuyIni = new System.Windows.Forms.LinkLabel();
      this.llObmevioBuyName = new System.Windows.Forms.LinkLabel();
      this.lblTime = new System.Windows.Forms.Label();
      this.label12 = new System.Windows.Forms.Label();
      this.label11 = new System.Windows.Forms.Label();
      this.txtRecentAmount = new System.Windows.Forms.TextBox();
      this.label10 = new System.Windows.Forms.Label();
      this.label19 = new System.Windows.Forms.Label();
      this.txtRecentAddress = new System.Windows.Forms.TextBox();
      this.label23 = new System.Windows.Forms.Label();
      this.txtAccountBalance = new System.Windows.Forms.TextBox();
      this.label24 = new System.Windows.Forms.Label();
      this.llAccountBalance = new System.Windows.Forms.LinkLabel();
      this.label25 = new System.Windows.Forms.Label();
      this.llCheck = new System.Windows.Forms.LinkLabel();
      this.txtBalance = new System.Windows.Forms.TextBox();
      this.label26 = new System.Windows.Forms.Label();
      this.llObmevioBuy = new System.Windows.Forms.LinkLabel();
      this.label9 = new System.Windows.Forms.Label();
      this.txtAddress = new System.Windows.Forms.TextBox();
      this.tabPage2 = new System.Windows.Forms.TabPage();
      this.llServerApply = new System.Windows.Forms.LinkLabel();
      this.label2 = new System.Windows.Forms.Label();
      this.label1 = new System.Windows.Forms.Label();
      this.groupBox4 = new System.Windows.Forms.GroupBox();
      this.txtPortVerify = new System.Windows.Forms.TextBox();
      this.label3 = new System.Windows.Forms.Label();
      this.label7 = new System.Windows.Forms.Label();
      this.txtIPVerify = new System.Windows.Forms.TextBox();
      this.label4 = new System.Windows.Forms.Label();
      this.txtPwd = new System.Windows.Forms.TextBox();
      this.txtPort = new System.Windows.Forms.TextBox();
      this.label5 = new System.Windows.Forms.Label();
      this.label6 = new System.Windows.Forms.Label();
      this.txtIP = new System.Windows.Forms.TextBox();
      this.tabPage5 = new System.Windows.Forms.TabPage();
      this.txtTCodeList = new System.Windows.Forms.TextBox();
      this.txtTCode = new System.Windows.Forms.TextBox();
      this.txtTSecret = new System.Windows.Forms.TextBox();
      this.label20 = new System.Windows.Forms.Label();
      this.label22 = new System.Windows.Forms.Label();
      this.tabPage6 = new System.Windows.Forms.TabPage();
      this.txtLog = new System.Windows.Forms.TextBox();
      this.panel1.SuspendLayout();
      this.tabControl1.SuspendLayout();
      this.tabPage1.SuspendLayout();
      this.panel3.SuspendLayout();
      this.tcSeller.SuspendLayout();
      this.tabPage7.SuspendLayout();
      this.tabPage8.SuspendLayout();
      this.panel4.SuspendLayout();
      this.groupBox1.SuspendLayout();
      this.panel2.SuspendLayout();
      this.groupBox2.SuspendLayout();
      this.tabPage9.SuspendLayout();
      this.panel6.SuspendLayout();
      this.groupBox3.SuspendLayout();
      this.panel5.SuspendLayout();
      this.tabPage3.SuspendLayout();
      this.tabPage2.SuspendLayout();
      this.groupBox4.SuspendLayout();
      this.tabPage5.SuspendLayout();
      this.tabPage6.SuspendLayout();
      this.SuspendLayout();
      // 
      // panel1
      // 
      this.panel1.Controls.Add(this.bnFileBrowse);
      this.panel1.Controls.Add(this.txtFileName);
      this.panel1.Controls.Add(this.label13);
      resources.ApplyResources(this.panel1, "panel1");
      this.panel1.Name = "panel1";
      // 
      // bnFileBrowse
      // 
      resources.ApplyResources(this.bnFileBrowse, "bnFileBrowse");
      this.bnFileBrowse.Name = "bnFileBrowse";
      this.bnFileBrowse.UseVisualStyleBackColor = true;
      this.bnFileBrowse.Click += new System.EventHandler(this.bnFileBrowse_Click);
      // 
      // txtFileName
      // 
      resources.ApplyResources(this.txtFileName, "txtFileName");
      this.txtFileName.Name = "txtFileName";
      // 
      // label13
      // 
      resources.ApplyResources(this.label13, "label13");
      this.label13.Name = "label13";
      // 
      // tabControl1
      // 
      this.tabControl1.Controls.Add(this.tabPage1);
      this.tabControl1.Controls.Add(this.tabPage9);
      this.tabControl1.Controls.Add(this.tabPage3);
      this.tabControl1.Controls.Add(this.tabPage2);
      this.tabControl1.Controls.Add(this.tabPage5);
      this.tabControl1.Controls.Add(this.tabPage6);
      resources.ApplyResources(this.tabControl1, "tabControl1");
      this.tabControl1.Name = "tabControl1";
      this.tabControl1.SelectedIndex = 0;
      // 
      // tabPage1
      // 
      this.tabPage1.Controls.Add(this.panel3);
      this.tabPage1.Controls.Add(this.panel2);
      resources.ApplyResources(this.tabPage1, "tabPage1");
      this.tabPage1.Name = "tabPage1";
      this.tabPage1.UseVisualStyleBackColor = true;
      // 
      // panel3
      // 
      this.panel3.Controls.Add(this.tcSeller);
      this.panel3.Controls.Add(this.panel4);
      resources.ApplyResources(this.panel3, "panel3");
      this.panel3.Name = "panel3";
      // 
      // tcSeller
      // 
      this.tcSeller.Controls.Add(this.tabPage7);
      this.tcSeller.Controls.Add(this.tabPage8);
      resources.ApplyResources(this.tcSeller, "tcSeller");
      this.tcSeller.Name = "tcSeller";
      this.tcSeller.SelectedIndex = 0;
      // 
      // tabPage7
      // 
      this.tabPage7.Controls.Add(this.lvSeller);
      resources.ApplyResources(this.tabPage7, "tabPage7");
      this.tabPage7.Name = "tabPage7";
      this.tabPage7.UseVisualStyleBackColor = true;
      // 
      // lvSeller
      // 
      this.lvSeller.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
        this.colAddress,
        this.colPercent});
      resources.ApplyResources(this.lvSeller, "lvSeller");
      this.lvSeller.Name = "lvSeller";
      this.lvSeller.UseCompatibleStateImageBehavior = false;
      this.lvSeller.View = System.Windows.Forms.View.Details;
      this.lvSeller.SelectedIndexChanged += new System.EventHandler(this.lvSeller_SelectedIndexChanged);
      // 
      // colAddress
      // 
      resources.ApplyResources(this.colAddress, "colAddress");
      // 
      // colPercent
      // 
      resources.ApplyResources(this.colPercent, "colPercent");
      // 
      // tabPage8
      // 
      this.tabPage8.Controls.Add(this.llModelAddDelete);
      this.tabPage8.Controls.Add(this.llModelModify);
      this.tabPage8.Controls.Add(this.llModelAdd);
      this.tabPage8.Controls.Add(this.txtModel);
      this.tabPage8.Controls.Add(this.label30);
      this.tabPage8.Controls.Add(this.lbModel);
      resources.ApplyResources(this.tabPage8, "tabPage8");
      this.tabPage8.Name = "tabPage8";
      this.tabPage8.UseVisualStyleBackColor = true;
      // 
      // llModelAddDelete
      // 
      resources.ApplyResources(this.llModelAddDelete, "llModelAddDelete");
      this.llModelAddDelete.Name = "llModelAddDelete";
      this.llModelAddDelete.TabStop = true;
      this.llModelAddDelete.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llModelAddDelete_LinkClicked);
      // 
      // llModelModify
      // 
      resources.ApplyResources(this.llModelModify, "llModelModify");
      this.llModelModify.Name = "llModelModify";
      this.llModelModify.TabStop = true;
      this.llModelModify.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llModelModify_LinkClicked);
      // 
      // llModelAdd
      // 
      resources.ApplyResources(this.llModelAdd, "llModelAdd");
      this.llModelAdd.Name = "llModelAdd";
      this.llModelAdd.TabStop = true;
      this.llModelAdd.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llModelAdd_LinkClicked);
      // 
      // txtModel
      // 
      resources.ApplyResources(this.txtModel, "txtModel");
      this.txtModel.Name = "txtModel";
      // 
      // label30
      // 
      resources.ApplyResources(this.label30, "label30");
      this.label30.Name = "label30";
      // 
      // lbModel
      // 
      resources.ApplyResources(this.lbModel, "lbModel");
      this.lbModel.FormattingEnabled = true;
      this.lbModel.Name = "lbModel";
      this.lbModel.SelectedIndexChanged += new System.EventHandler(this.lbModel_SelectedIndexChanged);
      // 
      // panel4
      // 
      this.panel4.Controls.Add(this.groupBox1);
      resources.ApplyResources(this.panel4, "panel4");
      this.panel4.Name = "panel4";
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add(this.llSellerClear);
      this.groupBox1.Controls.Add(this.llSellerDelete);
      this.groupBox1.Controls.Add(this.llSellerModify);
      this.groupBox1.Controls.Add(this.llSellerAdd);
      this.groupBox1.Controls.Add(this.label28);
      this.groupBox1.Controls.Add(this.txtPercentSeller);
      this.groupBox1.Controls.Add(this.label29);
      this.groupBox1.Controls.Add(this.txtAddressSeller);
      this.groupBox1.Controls.Add(this.label27);
      resources.ApplyResources(this.groupBox1, "groupBox1");
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.TabStop = false;
      // 
      // llSellerClear
      // 
      resources.ApplyResources(this.llSellerClear, "llSellerClear");
      this.llSellerClear.Name = "llSellerClear";
      this.llSellerClear.TabStop = true;
      this.llSellerClear.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llSellerClear_LinkClicked);
      // 
      // llSellerDelete
      // 
      resources.ApplyResources(this.llSellerDelete, "llSellerDelete");
      this.llSellerDelete.Name = "llSellerDelete";
      this.llSellerDelete.TabStop = true;
      this.llSellerDelete.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llSellerDelete_LinkClicked);
      // 
      // llSellerModify
      // 
      resources.ApplyResources(this.llSellerModify, "llSellerModify");
      this.llSellerModify.Name = "llSellerModify";
      this.llSellerModify.TabStop = true;
      this.llSellerModify.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llSellerModify_LinkClicked);
      // 
      // llSellerAdd
      // 
      resources.ApplyResources(this.llSellerAdd, "llSellerAdd");
      this.llSellerAdd.Name = "llSellerAdd";
      this.llSellerAdd.TabStop = true;
      this.llSellerAdd.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llSellerAdd_LinkClicked);
      // 
      // label28
      // 
      resources.ApplyResources(this.label28, "label28");
      this.label28.Name = "label28";
      // 
      // txtPercentSeller
      // 
      resources.ApplyResources(this.txtPercentSeller, "txtPercentSeller");
      this.txtPercentSeller.Name = "txtPercentSeller";
      this.txtPercentSeller.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPercentSeller_KeyPress);
      // 
      // label29
      // 
      resources.ApplyResources(this.label29, "label29");
      this.label29.Name = "label29";
      // 
      // txtAddressSeller
      // 
      resources.ApplyResources(this.txtAddressSeller, "txtAddressSeller");
      this.txtAddressSeller.Name = "txtAddressSeller";
      // 
      // label27
      // 
      resources.ApplyResources(this.label27, "label27");
      this.label27.Name = "label27";
      // 
      // panel2
      // 
      this.panel2.Controls.Add(this.groupBox2);
      this.panel2.Controls.Add(this.txtSign);
      this.panel2.Controls.Add(this.txtAddressIssue);
      this.panel2.Controls.Add(this.llSignVeify);
      this.panel2.Controls.Add(this.label14);
      this.panel2.Controls.Add(this.label16);
      this.panel2.Controls.Add(this.txtPrice);
      this.panel2.Controls.Add(this.llSign);
      this.panel2.Controls.Add(this.label15);
      this.panel2.Controls.Add(this.txtCRC);
      this.panel2.Controls.Add(this.label18);
      this.panel2.Controls.Add(this.label8);
      this.panel2.Controls.Add(this.txtPercent);
      this.panel2.Controls.Add(this.label17);
      this.panel2.Controls.Add(this.label21);
      this.panel2.Controls.Add(this.llUnPackS);
      this.panel2.Controls.Add(this.llPackS);
      resources.ApplyResources(this.panel2, "panel2");
      this.panel2.Name = "panel2";
      // 
      // groupBox2
      // 
      this.groupBox2.Controls.Add(this.lblInfo);
      this.groupBox2.Controls.Add(this.progressBar1);
      resources.ApplyResources(this.groupBox2, "groupBox2");
      this.groupBox2.Name = "groupBox2";
      this.groupBox2.TabStop = false;
      // 
      // lblInfo
      // 
      resources.ApplyResources(this.lblInfo, "lblInfo");
      this.lblInfo.Name = "lblInfo";
      // 
      // progressBar1
      // 
      resources.ApplyResources(this.progressBar1, "progressBar1");
      this.progressBar1.Name = "progressBar1";
      // 
      // txtSign
      // 
      resources.ApplyResources(this.txtSign, "txtSign");
      this.txtSign.Name = "txtSign";
      // 
      // txtAddressIssue
      // 
      resources.ApplyResources(this.txtAddressIssue, "txtAddressIssue");
      this.txtAddressIssue.Name = "txtAddressIssue";
      // 
      // llSignVeify
      // 
      resources.ApplyResources(this.llSignVeify, "llSignVeify");
      this.llSignVeify.Name = "llSignVeify";
      this.llSignVeify.TabStop = true;
      this.llSignVeify.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llSignVeify_LinkClicked);
      // 
      // label14
      // 
      resources.ApplyResources(this.label14, "label14");
      this.label14.Name = "label14";
      // 
      // label16
      // 
      resources.ApplyResources(this.label16, "label16");
      this.label16.Name = "label16";
      // 
      // txtPrice
      // 
      resources.ApplyResources(this.txtPrice, "txtPrice");
      this.txtPrice.Name = "txtPrice";
      this.txtPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPrice_KeyPress);
      // 
      // llSign
      // 
      resources.ApplyResources(this.llSign, "llSign");
      this.llSign.Name = "llSign";
      this.llSign.TabStop = true;
      this.llSign.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llSign_LinkClicked);
      // 
      // label15
      // 
      resources.ApplyResources(this.label15, "label15");
      this.label15.Name = "label15";
      // 
      // txtCRC
      // 
      resources.ApplyResources(this.txtCRC, "txtCRC");
      this.txtCRC.Name = "txtCRC";
      // 
      // label18
      // 
      resources.ApplyResources(this.label18, "label18");
      this.label18.Name = "label18";
      // 
      // label8
      // 
      resources.ApplyResources(this.label8, "label8");
      this.label8.Name = "label8";
      // 
      // txtPercent
      // 
      resources.ApplyResources(this.txtPercent, "txtPercent");
      this.txtPercent.Name = "txtPercent";
      this.txtPercent.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPercent_KeyPress);
      // 
      // label17
      // 
      resources.ApplyResources(this.label17, "label17");
      this.label17.Name = "label17";
      // 
      // label21
      // 
      resources.ApplyResources(this.label21, "label21");
      this.label21.Name = "label21";
      // 
      // llUnPackS
      // 
      resources.ApplyResources(this.llUnPackS, "llUnPackS");
      this.llUnPackS.Name = "llUnPackS";
      this.llUnPackS.TabStop = true;
      this.llUnPackS.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llUnPackS_LinkClicked);
      // 
      // llPackS
      // 
      resources.ApplyResources(this.llPackS, "llPackS");
      this.llPackS.Name = "llPackS";
      this.llPackS.TabStop = true;
      this.llPackS.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llPackS_LinkClicked);
      // 
      // tabPage9
      // 
      this.tabPage9.Controls.Add(this.panel6);
      this.tabPage9.Controls.Add(this.panel5);
      resources.ApplyResources(this.tabPage9, "tabPage9");
      this.tabPage9.Name = "tabPage9";
      this.tabPage9.UseVisualStyleBackColor = true;
      // 
      // panel6
      // 
      this.panel6.Controls.Add(this.groupBox3);
      resources.ApplyResources(this.panel6, "panel6");
      this.panel6.Name = "panel6";
      // 
      // groupBox3
      // 
      this.groupBox3.Controls.Add(this.txtProductMemo);
      resources.ApplyResources(this.groupBox3, "groupBox3");
      this.groupBox3.Name = "groupBox3";
      this.groupBox3.TabStop = false;
      // 
      // txtProductMemo
      // 
      resources.ApplyResources(this.txtProductMemo, "txtProductMemo");
      this.txtProductMemo.Name = "txtProductMemo";
      // 
      // panel5
      // 
      this.panel5.Controls.Add(this.txtProductContact);
      this.panel5.Controls.Add(this.label37);
      this.panel5.Controls.Add(this.txtProductParams);
      this.panel5.Controls.Add(this.label36);
      this.panel5.Controls.Add(this.txtProductUsage);
      this.panel5.Controls.Add(this.label35);
      this.panel5.Controls.Add(this.txtProductCapability);
      this.panel5.Controls.Add(this.label34);
      this.panel5.Controls.Add(this.txtProductType);
      this.panel5.Controls.Add(this.label33);
      this.panel5.Controls.Add(this.txtProducer);
      this.panel5.Controls.Add(this.label32);
      this.panel5.Controls.Add(this.label31);
      this.panel5.Controls.Add(this.txtProductName);
      resources.ApplyResources(this.panel5, "panel5");
      this.panel5.Name = "panel5";
      // 
      // txtProductContact
      // 
      resources.ApplyResources(this.txtProductContact, "txtProductContact");
      this.txtProductContact.Name = "txtProductContact";
      // 
      // label37
      // 
      resources.ApplyResources(this.label37, "label37");
      this.label37.Name = "label37";
      // 
      // txtProductParams
      // 
      resources.ApplyResources(this.txtProductParams, "txtProductParams");
      this.txtProductParams.Name = "txtProductParams";
      // 
      // label36
      // 
      resources.ApplyResources(this.label36, "label36");
      this.label36.Name = "label36";
      // 
      // txtProductUsage
      // 
      resources.ApplyResources(this.txtProductUsage, "txtProductUsage");
      this.txtProductUsage.Name = "txtProductUsage";
      // 
      // label35
      // 
      resources.ApplyResources(this.label35, "label35");
      this.label35.Name = "label35";
      // 
      // txtProductCapability
      // 
      resources.ApplyResources(this.txtProductCapability, "txtProductCapability");
      this.txtProductCapability.Name = "txtProductCapability";
      // 
      // label34
      // 
      resources.ApplyResources(this.label34, "label34");
      this.label34.Name = "label34";
      // 
      // txtProductType
      // 
      resources.ApplyResources(this.txtProductType, "txtProductType");
      this.txtProductType.Name = "txtProductType";
      // 
      // label33
      // 
      resources.ApplyResources(this.label33, "label33");
      this.label33.Name = "label33";
      // 
      // txtProducer
      // 
      resources.ApplyResources(this.txtProducer, "txtProducer");
      this.txtProducer.Name = "txtProducer";
      // 
      // label32
      // 
      resources.ApplyResources(this.label32, "label32");
      this.label32.Name = "label32";
      // 
      // label31
      // 
      resources.ApplyResources(this.label31, "label31");
      this.label31.Name = "label31";
      // 
      // txtProductName
      // 
      resources.ApplyResources(this.txtProductName, "txtProductName");
      this.txtProductName.Name = "txtProductName";
      // 
      // tabPage3
      // 
      this.tabPage3.Controls.Add(this.llObmevioBuyIni);
      this.tabPage3.Controls.Add(this.llObmevioBuyName);
      this.tabPage3.Controls.Add(this.lblTime);
      this.tabPage3.Controls.Add(this.label12);
      this.tabPage3.Controls.Add(this.label11);
      this.tabPage3.Controls.Add(this.txtRecentAmount);
      this.tabPage3.Controls.Add(this.label10);
      this.tabPage3.Controls.Add(this.label19);
      this.tabPage3.Controls.Add(this.txtRecentAddress);
      this.tabPage3.Controls.Add(this.label23);
      this.tabPage3.Controls.Add(this.txtAccountBalance);
      this.tabPage3.Controls.Add(this.label24);
      this.tabPage3.Controls.Add(this.llAccountBalance);
      this.tabPage3.Controls.Add(this.label25);
      this.tabPage3.Controls.Add(this.llCheck);
      this.tabPage3.Controls.Add(this.txtBalance);
      this.tabPage3.Controls.Add(this.label26);
      this.tabPage3.Controls.Add(this.llObmevioBuy);
      this.tabPage3.Controls.Add(this.label9);
      this.tabPage3.Controls.Add(this.txtAddress);
      resources.ApplyResources(this.tabPage3, "tabPage3");
      this.tabPage3.Name = "tabPage3";
      this.tabPage3.UseVisualStyleBackColor = true;
      // 
      // llObmevioBuyIni
      // 
      resources.ApplyResources(this.llObmevioBuyIni, "llObmevioBuyIni");
      this.llObmevioBuyIni.Name = "llObmevioBuyIni";
      this.llObmevioBuyIni.TabStop = true;
      this.llObmevioBuyIni.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llObmevioBuyIni_LinkClicked);
      // 
      // llObmevioBuyName
      // 
      resources.ApplyResources(this.llObmevioBuyName, "llObmevioBuyName");
      this.llObmevioBuyName.Name = "llObmevioBuyName";
      this.llObmevioBuyName.TabStop = true;
      this.llObmevioBuyName.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llObmevioBuyName_LinkClicked);
      // 
      // lblTime
      // 
      resources.ApplyResources(this.lblTime, "lblTime");
      this.lblTime.Name = "lblTime";
      // 
      // label12
      // 
      resources.ApplyResources(this.label12, "label12");
      this.label12.Name = "label12";
      // 
      // label11
      // 
      resources.ApplyResources(this.label11, "label11");
      this.label11.Name = "label11";
      // 
      // txtRecentAmount
      // 
      resources.ApplyResources(this.txtRecentAmount, "txtRecentAmount");
      this.txtRecentAmount.Name = "txtRecentAmount";
      this.txtRecentAmount.ReadOnly = true;
      // 
      // label10
      // 
      resources.ApplyResources(this.label10, "label10");
      this.label10.Name = "label10";
      // 
      // label19
      // 
      resources.ApplyResources(this.label19, "label19");
      this.label19.Name = "label19";
      // 
      // txtRecentAddress
      // 
      resources.ApplyResources(this.txtRecentAddress, "txtRecentAddress");
      this.txtRecentAddress.Name = "txtRecentAddress";
      this.txtRecentAddress.ReadOnly = true;
      // 
      // label23
      // 
      resources.ApplyResources(this.label23, "label23");
      this.label23.Name = "label23";
      // 
      // txtAccountBalance
      // 
      resources.ApplyResources(this.txtAccountBalance, "txtAccountBalance");
      this.txtAccountBalance.Name = "txtAccountBalance";
      this.txtAccountBalance.ReadOnly = true;
      // 
      // label24
      // 
      resources.ApplyResources(this.label24, "label24");
      this.label24.Name = "label24";
      // 
      // llAccountBalance
      // 
      resources.ApplyResources(this.llAccountBalance, "llAccountBalance");
      this.llAccountBalance.Name = "llAccountBalance";
      this.llAccountBalance.TabStop = true;
      this.llAccountBalance.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llAccountBalance_LinkClicked);
      // 
      // label25
      // 
      resources.ApplyResources(this.label25, "label25");
      this.label25.Name = "label25";
      // 
      // llCheck
      // 
      resources.ApplyResources(this.llCheck, "llCheck");
      this.llCheck.Name = "llCheck";
      this.llCheck.TabStop = true;
      this.llCheck.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llCheck_LinkClicked);
      // 
      // txtBalance
      // 
      resources.ApplyResources(this.txtBalance, "txtBalance");
      this.txtBalance.Name = "txtBalance";
      this.txtBalance.ReadOnly = true;
      // 
      // label26
      // 
      resources.ApplyResources(this.label26, "label26");
      this.label26.Name = "label26";
      // 
      // llObmevioBuy
      // 
      resources.ApplyResources(this.llObmevioBuy, "llObmevioBuy");
      this.llObmevioBuy.Name = "llObmevioBuy";
      this.llObmevioBuy.TabStop = true;
      this.llObmevioBuy.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llObmevioBuy_LinkClicked);
      // 
      // label9
      // 
      resources.ApplyResources(this.label9, "label9");
      this.label9.Name = "label9";
      // 
      // txtAddress
      // 
      resources.ApplyResources(this.txtAddress, "txtAddress");
      this.txtAddress.Name = "txtAddress";
      // 
      // tabPage2
      // 
      this.tabPage2.Controls.Add(this.llServerApply);
      this.tabPage2.Controls.Add(this.label2);
      this.tabPage2.Controls.Add(this.label1);
      this.tabPage2.Controls.Add(this.groupBox4);
      this.tabPage2.Controls.Add(this.label4);
      this.tabPage2.Controls.Add(this.txtPwd);
      this.tabPage2.Controls.Add(this.txtPort);
      this.tabPage2.Controls.Add(this.label5);
      this.tabPage2.Controls.Add(this.label6);
      this.tabPage2.Controls.Add(this.txtIP);
      resources.ApplyResources(this.tabPage2, "tabPage2");
      this.tabPage2.Name = "tabPage2";
      this.tabPage2.UseVisualStyleBackColor = true;
      // 
      // llServerApply
      // 
      resources.ApplyResources(this.llServerApply, "llServerApply");
      this.llServerApply.Name = "llServerApply";
      this.llServerApply.TabStop = true;
      this.llServerApply.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llServerApply_LinkClicked);
      // 
      // label2
      // 
      resources.ApplyResources(this.label2, "label2");
      this.label2.Name = "label2";
      // 
      // label1
      // 
      resources.ApplyResources(this.label1, "label1");
      this.label1.Name = "label1";
      // 
      // groupBox4
      // 
      this.groupBox4.Controls.Add(this.txtPortVerify);
      this.groupBox4.Controls.Add(this.label3);
      this.groupBox4.Controls.Add(this.label7);
      this.groupBox4.Controls.Add(this.txtIPVerify);
      resources.ApplyResources(this.groupBox4, "groupBox4");
      this.groupBox4.Name = "groupBox4";
      this.groupBox4.TabStop = false;
      // 
      // txtPortVerify
      // 
      resources.ApplyResources(this.txtPortVerify, "txtPortVerify");
      this.txtPortVerify.Name = "txtPortVerify";
      // 
      // label3
      // 
      resources.ApplyResources(this.label3, "label3");
      this.label3.Name = "label3";
      // 
      // label7
      // 
      resources.ApplyResources(this.label7, "label7");
      this.label7.Name = "label7";
      // 
      // txtIPVerify
      // 
      resources.ApplyResources(this.txtIPVerify, "txtIPVerify");
      this.txtIPVerify.Name = "txtIPVerify";
      // 
      // label4
      // 
      resources.ApplyResources(this.label4, "label4");
      this.label4.Name = "label4";
      // 
      // txtPwd
      // 
      resources.ApplyResources(this.txtPwd, "txtPwd");
      this.txtPwd.Name = "txtPwd";
      // 
      // txtPort
      // 
      resources.ApplyResources(this.txtPort, "txtPort");
      this.txtPort.Name = "txtPort";
      // 
      // label5
      // 
      resources.ApplyResources(this.label5, "label5");
      this.label5.Name = "label5";
      // 
      // label6
      // 
      resources.ApplyResources(this.label6, "label6");
      this.label6.Name = "label6";
      // 
      // txtIP
      // 
      resources.ApplyResources(this.txtIP, "txtIP");
      this.txtIP.Name = "txtIP";
      // 
      // tabPage5
      // 
      this.tabPage5.Controls.Add(this.txtTCodeList);
      this.tabPage5.Controls.Add(this.txtTCode);
      this.tabPage5.Controls.Add(this.txtTSecret);
      this.tabPage5.Controls.Add(this.label20);
      this.tabPage5.Controls.Add(this.label22);
      resources.ApplyResources(this.tabPage5, "tabPage5");
      this.tabPage5.Name = "tabPage5";
      this.tabPage5.UseVisualStyleBackColor = true;
      // 
      // txtTCodeList
      // 
      resources.ApplyResources(this.txtTCodeList, "txtTCodeList");
      this.txtTCodeList.Name = "txtTCodeList";
      // 
      // txtTCode
      // 
      resources.ApplyResources(this.txtTCode, "txtTCode");
      this.txtTCode.Name = "txtTCode";
      // 
      // txtTSecret
      // 
      resources.ApplyResources(this.txtTSecret, "txtTSecret");
      this.txtTSecret.Name = "txtTSecret";
      // 
      // label20
      // 
      resources.ApplyResources(this.label20, "label20");
      this.label20.Name = "label20";
      // 
      // label22
      // 
      resources.ApplyResources(this.label22, "label22");
      this.label22.Name = "label22";
      // 
      // tabPage6
      // 
      this.tabPage6.Controls.Add(this.txtLog);
      resources.ApplyResources(this.tabPage6, "tabPage6");
      this.tabPage6.Name = "tabPage6";
      this.tabPage6.UseVisualStyleBackColor = true;
      // 
      // txtLog
      // 
      resources.ApplyResources(this.txtLog, "txtLog");
      this.txtLog.Name = "txtLog";
      // 
      // frmMain
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.tabControl1);
      this.Controls.Add(this.panel1);
      this.Name = "frmMain";
      this.Load += new System.EventHandler(this.frmMain_Load);
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      this.tabControl1.ResumeLayout(false);
      this.tabPage1.ResumeLayout(false);
      this.panel3.ResumeLayout(false);
      this.tcSeller.ResumeLayout(false);
      this.tabPage7.ResumeLayout(false);
      this.tabPage8.ResumeLayout(false);
      this.tabPage8.PerformLayout();
      this.panel4.ResumeLayout(false);
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      this.panel2.ResumeLayout(false);
      this.panel2.PerformLayout();
      this.groupBox2.ResumeLayout(false);
      this.groupBox2.PerformLayout();
      this.tabPage9.ResumeLayout(false);
      this.panel6.ResumeLayout(false);
      this.groupBox3.ResumeLayout(false);
      this.groupBox3.PerformLayout();
      this.panel5.ResumeLayout(false);
      this.panel5.PerformLayout();
      this.tabPage3.ResumeLayout(false);
      this.tabPage3.PerformLayout();
      this.tabPage2.ResumeLayout(false);
      this.tabPage2.PerformLayout();
      this.groupBox4.ResumeLayout(false);
      this.groupBox4.PerformLayout();
      this.tabPage5.ResumeLayout(false);
      this.tabPage5.PerformLayout();
      this.tabPage6.ResumeLayout(false);
      this.tabPage6.PerformLayout();
      this.ResumeLayout(false);
    }
  }
}
