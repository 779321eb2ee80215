#pragma warning disable 1591

namespace SimplePackingDesktop.Controls
{
    partial class SingleModeControlEx
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.lcProject = new DevExpress.XtraEditors.LabelControl();
            this.svgImageBox1 = new DevExpress.XtraEditors.SvgImageBox();
            this.lcDateTime = new DevExpress.XtraEditors.LabelControl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.layoutControlItem47 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleButton3 = new DevExpress.XtraEditors.SimpleButton();
            this.cbProductType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.simpleButton4 = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlItem48 = new DevExpress.XtraLayout.LayoutControlItem();
            this.sbttnProductLeft = new DevExpress.XtraEditors.SimpleButton();
            this.cbProducts = new DevExpress.XtraEditors.ComboBoxEdit();
            this.sbttnProductRight = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlItem49 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleButton5 = new DevExpress.XtraEditors.SimpleButton();
            this.cbTemplates = new DevExpress.XtraEditors.ComboBoxEdit();
            this.simpleButton6 = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlItem50 = new DevExpress.XtraLayout.LayoutControlItem();
            this.sbttnOperatorLeft = new DevExpress.XtraEditors.SimpleButton();
            this.cbOperators = new DevExpress.XtraEditors.ComboBoxEdit();
            this.sbttnOperatorRight = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcWeightGross = new DevExpress.XtraEditors.LabelControl();
            this.layoutControlItem_Tara = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcTare = new DevExpress.XtraEditors.LabelControl();
            this.layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcWeightNet = new DevExpress.XtraEditors.LabelControl();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.layoutControlItem23 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lblPortionCount = new DevExpress.XtraEditors.LabelControl();
            this.layoutControlItem28 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lblBoxInfo_WeightNet = new DevExpress.XtraEditors.LabelControl();
            this.layoutControlItem38 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lblBoxInfo_WeightGross = new DevExpress.XtraEditors.LabelControl();
            this.layoutControlItem34 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lblBoxInfo_Done = new DevExpress.XtraEditors.LabelControl();
            this.layoutControlItem40 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lblBoxInfo_Required = new DevExpress.XtraEditors.LabelControl();
            this.layoutControlItem31 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lblBoxInfo_Remains = new DevExpress.XtraEditors.LabelControl();
            this.groupControl4 = new DevExpress.XtraEditors.GroupControl();
            this.layoutControlItem32 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lblPalletInfo_BoxCount = new DevExpress.XtraEditors.LabelControl();
            this.layoutControlItem33 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lblPalletInfo_WeightNet = new DevExpress.XtraEditors.LabelControl();
            this.layoutControlItem41 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lblPalletInfo_WeightGross = new DevExpress.XtraEditors.LabelControl();
            this.layoutControlItem42 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lblPalletInfo_Done = new DevExpress.XtraEditors.LabelControl();
            this.layoutControlItem43 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lblPalletInfo_Required = new DevExpress.XtraEditors.LabelControl();
            this.layoutControlItem44 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lblPalletInfo_Remains = new DevExpress.XtraEditors.LabelControl();
            this.layoutControlItem39 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lblTotalInfo_WeightNet = new DevExpress.XtraEditors.LabelControl();
            this.layoutControlItem45 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lblTotalInfo_WeightGross = new DevExpress.XtraEditors.LabelControl();
            this.sbttnPortion = new DevExpress.XtraEditors.SimpleButton();
            this.sbttnBox = new DevExpress.XtraEditors.SimpleButton();
            this.sbttnPallet = new DevExpress.XtraEditors.SimpleButton();
            this.sbttnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.sbttnRepeate = new DevExpress.XtraEditors.SimpleButton();
            this.sbttnVariablesAndCounters = new DevExpress.XtraEditors.SimpleButton();
            this.sbttnPause = new DevExpress.XtraEditors.SimpleButton();
            this.sbttnWorkStatus = new DevExpress.XtraEditors.SimpleButton();
            this.checkEdit1 = new DevExpress.XtraEditors.CheckEdit();
            this.groupControl5 = new DevExpress.XtraEditors.GroupControl();
            this.imageSlider1 = new DevExpress.XtraEditors.ImageSlider();
            this.SuspendLayout();
            // 
            // timer
            // 
            this.timer.Interval = 1000;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // lcProject
            // 
            this.lcProject.Location = new System.Drawing.Point(10, 8);
            this.lcProject.Name = "lcProject";
            this.lcProject.Size = new System.Drawing.Size(600, 30);
            this.lcProject.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.lcProject.Text = "Проект:";
            this.Controls.Add(this.lcProject);
            // 
            // svgImageBox1
            // 
            this.svgImageBox1.Location = new System.Drawing.Point(880, 6);
            this.svgImageBox1.Name = "svgImageBox1";
            this.svgImageBox1.Size = new System.Drawing.Size(30, 30);
            this.svgImageBox1.Click += new System.EventHandler(this.svgImageBox1_Click);
            this.Controls.Add(this.svgImageBox1);
            // 
            // lcDateTime
            // 
            this.lcDateTime.Location = new System.Drawing.Point(920, 8);
            this.lcDateTime.Name = "lcDateTime";
            this.lcDateTime.Size = new System.Drawing.Size(260, 30);
            this.lcDateTime.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.Controls.Add(this.lcDateTime);
            // 
            // groupControl1
            // 
            this.groupControl1.Location = new System.Drawing.Point(10, 45);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(700, 190);
            this.groupControl1.Text = "Номенклатура";
            this.Controls.Add(this.groupControl1);
            // 
            // layoutControlItem47
            // 
            this.layoutControlItem47.Location = new System.Drawing.Point(10, 34);
            this.layoutControlItem47.Name = "layoutControlItem47";
            this.layoutControlItem47.Text = "Тип";
            this.groupControl1.Controls.Add(this.layoutControlItem47);
            // 
            // simpleButton3
            // 
            this.simpleButton3.Location = new System.Drawing.Point(110, 28);
            this.simpleButton3.Name = "simpleButton3";
            this.simpleButton3.Size = new System.Drawing.Size(40, 32);
            this.simpleButton3.Text = "<";
            this.simpleButton3.Click += new System.EventHandler(this.simpleButton1_Click);
            this.groupControl1.Controls.Add(this.simpleButton3);
            // 
            // cbProductType
            // 
            this.cbProductType.Location = new System.Drawing.Point(155, 28);
            this.cbProductType.Name = "cbProductType";
            this.cbProductType.Size = new System.Drawing.Size(480, 32);
            this.cbProductType.Font = new System.Drawing.Font("Tahoma", 12F);
            this.cbProductType.SelectedIndexChanged += new System.EventHandler(this.cbProductType_SelectedIndexChanged);
            this.groupControl1.Controls.Add(this.cbProductType);
            // 
            // simpleButton4
            // 
            this.simpleButton4.Location = new System.Drawing.Point(640, 28);
            this.simpleButton4.Name = "simpleButton4";
            this.simpleButton4.Size = new System.Drawing.Size(40, 32);
            this.simpleButton4.Text = ">";
            this.simpleButton4.Click += new System.EventHandler(this.simpleButton2_Click);
            this.groupControl1.Controls.Add(this.simpleButton4);
            // 
            // layoutControlItem48
            // 
            this.layoutControlItem48.Location = new System.Drawing.Point(10, 74);
            this.layoutControlItem48.Name = "layoutControlItem48";
            this.layoutControlItem48.Text = "Товар";
            this.groupControl1.Controls.Add(this.layoutControlItem48);
            // 
            // sbttnProductLeft
            // 
            this.sbttnProductLeft.Location = new System.Drawing.Point(110, 68);
            this.sbttnProductLeft.Name = "sbttnProductLeft";
            this.sbttnProductLeft.Size = new System.Drawing.Size(40, 32);
            this.sbttnProductLeft.Text = "<";
            this.sbttnProductLeft.Click += new System.EventHandler(this.sbttnProductLeft_Click);
            this.groupControl1.Controls.Add(this.sbttnProductLeft);
            // 
            // cbProducts
            // 
            this.cbProducts.Location = new System.Drawing.Point(155, 68);
            this.cbProducts.Name = "cbProducts";
            this.cbProducts.Size = new System.Drawing.Size(480, 32);
            this.cbProducts.Font = new System.Drawing.Font("Tahoma", 12F);
            this.cbProducts.SelectedIndexChanged += new System.EventHandler(this.cbProducts_SelectedIndexChanged);
            this.groupControl1.Controls.Add(this.cbProducts);
            // 
            // sbttnProductRight
            // 
            this.sbttnProductRight.Location = new System.Drawing.Point(640, 68);
            this.sbttnProductRight.Name = "sbttnProductRight";
            this.sbttnProductRight.Size = new System.Drawing.Size(40, 32);
            this.sbttnProductRight.Text = ">";
            this.sbttnProductRight.Click += new System.EventHandler(this.sbttnProductRight_Click);
            this.groupControl1.Controls.Add(this.sbttnProductRight);
            // 
            // layoutControlItem49
            // 
            this.layoutControlItem49.Location = new System.Drawing.Point(10, 114);
            this.layoutControlItem49.Name = "layoutControlItem49";
            this.layoutControlItem49.Text = "Шаблон";
            this.groupControl1.Controls.Add(this.layoutControlItem49);
            // 
            // simpleButton5
            // 
            this.simpleButton5.Location = new System.Drawing.Point(110, 108);
            this.simpleButton5.Name = "simpleButton5";
            this.simpleButton5.Size = new System.Drawing.Size(40, 32);
            this.simpleButton5.Text = "<";
            this.simpleButton5.Click += new System.EventHandler(this.simpleButton5_Click);
            this.groupControl1.Controls.Add(this.simpleButton5);
            // 
            // cbTemplates
            // 
            this.cbTemplates.Location = new System.Drawing.Point(155, 108);
            this.cbTemplates.Name = "cbTemplates";
            this.cbTemplates.Size = new System.Drawing.Size(480, 32);
            this.cbTemplates.Font = new System.Drawing.Font("Tahoma", 12F);
            this.cbTemplates.SelectedIndexChanged += new System.EventHandler(this.cbTemplates_SelectedIndexChanged);
            this.groupControl1.Controls.Add(this.cbTemplates);
            // 
            // simpleButton6
            // 
            this.simpleButton6.Location = new System.Drawing.Point(640, 108);
            this.simpleButton6.Name = "simpleButton6";
            this.simpleButton6.Size = new System.Drawing.Size(40, 32);
            this.simpleButton6.Text = ">";
            this.simpleButton6.Click += new System.EventHandler(this.simpleButton6_Click);
            this.groupControl1.Controls.Add(this.simpleButton6);
            // 
            // layoutControlItem50
            // 
            this.layoutControlItem50.Location = new System.Drawing.Point(10, 154);
            this.layoutControlItem50.Name = "layoutControlItem50";
            this.layoutControlItem50.Text = "Оператор";
            this.groupControl1.Controls.Add(this.layoutControlItem50);
            // 
            // sbttnOperatorLeft
            // 
            this.sbttnOperatorLeft.Location = new System.Drawing.Point(110, 148);
            this.sbttnOperatorLeft.Name = "sbttnOperatorLeft";
            this.sbttnOperatorLeft.Size = new System.Drawing.Size(40, 32);
            this.sbttnOperatorLeft.Text = "<";
            this.sbttnOperatorLeft.Click += new System.EventHandler(this.sbttnOperatorLeft_Click);
            this.groupControl1.Controls.Add(this.sbttnOperatorLeft);
            // 
            // cbOperators
            // 
            this.cbOperators.Location = new System.Drawing.Point(155, 148);
            this.cbOperators.Name = "cbOperators";
            this.cbOperators.Size = new System.Drawing.Size(480, 32);
            this.cbOperators.Font = new System.Drawing.Font("Tahoma", 12F);
            this.cbOperators.SelectedIndexChanged += new System.EventHandler(this.cbOperators_SelectedIndexChanged);
            this.groupControl1.Controls.Add(this.cbOperators);
            // 
            // sbttnOperatorRight
            // 
            this.sbttnOperatorRight.Location = new System.Drawing.Point(640, 148);
            this.sbttnOperatorRight.Name = "sbttnOperatorRight";
            this.sbttnOperatorRight.Size = new System.Drawing.Size(40, 32);
            this.sbttnOperatorRight.Text = ">";
            this.sbttnOperatorRight.Click += new System.EventHandler(this.sbttnOperatorRight_Click);
            this.groupControl1.Controls.Add(this.sbttnOperatorRight);
            // 
            // panelControl1
            // 
            this.panelControl1.Location = new System.Drawing.Point(10, 240);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(700, 110);
            this.Controls.Add(this.panelControl1);
            // 
            // layoutControlItem22
            // 
            this.layoutControlItem22.Location = new System.Drawing.Point(10, 5);
            this.layoutControlItem22.Name = "layoutControlItem22";
            this.layoutControlItem22.Text = "БРУТТО";
            this.panelControl1.Controls.Add(this.layoutControlItem22);
            // 
            // lcWeightGross
            // 
            this.lcWeightGross.Location = new System.Drawing.Point(10, 30);
            this.lcWeightGross.Name = "lcWeightGross";
            this.lcWeightGross.Size = new System.Drawing.Size(220, 70);
            this.lcWeightGross.Font = new System.Drawing.Font("Tahoma", 26F, System.Drawing.FontStyle.Bold);
            this.lcWeightGross.Text = "---";
            this.panelControl1.Controls.Add(this.lcWeightGross);
            // 
            // layoutControlItem_Tara
            // 
            this.layoutControlItem_Tara.Location = new System.Drawing.Point(240, 5);
            this.layoutControlItem_Tara.Name = "layoutControlItem_Tara";
            this.layoutControlItem_Tara.Text = "ТАРА";
            this.panelControl1.Controls.Add(this.layoutControlItem_Tara);
            // 
            // lcTare
            // 
            this.lcTare.Location = new System.Drawing.Point(240, 30);
            this.lcTare.Name = "lcTare";
            this.lcTare.Size = new System.Drawing.Size(220, 70);
            this.lcTare.Font = new System.Drawing.Font("Tahoma", 26F, System.Drawing.FontStyle.Bold);
            this.lcTare.Text = "---";
            this.panelControl1.Controls.Add(this.lcTare);
            // 
            // layoutControlItem21
            // 
            this.layoutControlItem21.Location = new System.Drawing.Point(470, 5);
            this.layoutControlItem21.Name = "layoutControlItem21";
            this.layoutControlItem21.Text = "НЕТТО";
            this.panelControl1.Controls.Add(this.layoutControlItem21);
            // 
            // lcWeightNet
            // 
            this.lcWeightNet.Location = new System.Drawing.Point(470, 30);
            this.lcWeightNet.Name = "lcWeightNet";
            this.lcWeightNet.Size = new System.Drawing.Size(220, 70);
            this.lcWeightNet.Font = new System.Drawing.Font("Tahoma", 26F, System.Drawing.FontStyle.Bold);
            this.lcWeightNet.Text = "---";
            this.panelControl1.Controls.Add(this.lcWeightNet);
            // 
            // groupControl2
            // 
            this.groupControl2.Location = new System.Drawing.Point(10, 355);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(345, 205);
            this.groupControl2.Text = "Ящик";
            this.Controls.Add(this.groupControl2);
            // 
            // layoutControlItem23
            // 
            this.layoutControlItem23.Location = new System.Drawing.Point(10, 28);
            this.layoutControlItem23.Name = "layoutControlItem23";
            this.layoutControlItem23.Text = "Порций";
            this.groupControl2.Controls.Add(this.layoutControlItem23);
            // 
            // lblPortionCount
            // 
            this.lblPortionCount.Location = new System.Drawing.Point(140, 26);
            this.lblPortionCount.Name = "lblPortionCount";
            this.lblPortionCount.Size = new System.Drawing.Size(195, 24);
            this.lblPortionCount.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.groupControl2.Controls.Add(this.lblPortionCount);
            // 
            // layoutControlItem28
            // 
            this.layoutControlItem28.Location = new System.Drawing.Point(10, 57);
            this.layoutControlItem28.Name = "layoutControlItem28";
            this.layoutControlItem28.Text = "Нетто, кг";
            this.groupControl2.Controls.Add(this.layoutControlItem28);
            // 
            // lblBoxInfo_WeightNet
            // 
            this.lblBoxInfo_WeightNet.Location = new System.Drawing.Point(140, 55);
            this.lblBoxInfo_WeightNet.Name = "lblBoxInfo_WeightNet";
            this.lblBoxInfo_WeightNet.Size = new System.Drawing.Size(195, 24);
            this.lblBoxInfo_WeightNet.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.groupControl2.Controls.Add(this.lblBoxInfo_WeightNet);
            // 
            // layoutControlItem38
            // 
            this.layoutControlItem38.Location = new System.Drawing.Point(10, 86);
            this.layoutControlItem38.Name = "layoutControlItem38";
            this.layoutControlItem38.Text = "Брутто, кг";
            this.groupControl2.Controls.Add(this.layoutControlItem38);
            // 
            // lblBoxInfo_WeightGross
            // 
            this.lblBoxInfo_WeightGross.Location = new System.Drawing.Point(140, 84);
            this.lblBoxInfo_WeightGross.Name = "lblBoxInfo_WeightGross";
            this.lblBoxInfo_WeightGross.Size = new System.Drawing.Size(195, 24);
            this.lblBoxInfo_WeightGross.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.groupControl2.Controls.Add(this.lblBoxInfo_WeightGross);
            // 
            // layoutControlItem34
            // 
            this.layoutControlItem34.Location = new System.Drawing.Point(10, 115);
            this.layoutControlItem34.Name = "layoutControlItem34";
            this.layoutControlItem34.Text = "Сделано";
            this.groupControl2.Controls.Add(this.layoutControlItem34);
            // 
            // lblBoxInfo_Done
            // 
            this.lblBoxInfo_Done.Location = new System.Drawing.Point(140, 113);
            this.lblBoxInfo_Done.Name = "lblBoxInfo_Done";
            this.lblBoxInfo_Done.Size = new System.Drawing.Size(195, 24);
            this.lblBoxInfo_Done.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.groupControl2.Controls.Add(this.lblBoxInfo_Done);
            // 
            // layoutControlItem40
            // 
            this.layoutControlItem40.Location = new System.Drawing.Point(10, 144);
            this.layoutControlItem40.Name = "layoutControlItem40";
            this.layoutControlItem40.Text = "Требуется";
            this.groupControl2.Controls.Add(this.layoutControlItem40);
            // 
            // lblBoxInfo_Required
            // 
            this.lblBoxInfo_Required.Location = new System.Drawing.Point(140, 142);
            this.lblBoxInfo_Required.Name = "lblBoxInfo_Required";
            this.lblBoxInfo_Required.Size = new System.Drawing.Size(195, 24);
            this.lblBoxInfo_Required.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.groupControl2.Controls.Add(this.lblBoxInfo_Required);
            // 
            // layoutControlItem31
            // 
            this.layoutControlItem31.Location = new System.Drawing.Point(10, 173);
            this.layoutControlItem31.Name = "layoutControlItem31";
            this.layoutControlItem31.Text = "Осталось";
            this.groupControl2.Controls.Add(this.layoutControlItem31);
            // 
            // lblBoxInfo_Remains
            // 
            this.lblBoxInfo_Remains.Location = new System.Drawing.Point(140, 171);
            this.lblBoxInfo_Remains.Name = "lblBoxInfo_Remains";
            this.lblBoxInfo_Remains.Size = new System.Drawing.Size(195, 24);
            this.lblBoxInfo_Remains.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.groupControl2.Controls.Add(this.lblBoxInfo_Remains);
            // 
            // groupControl4
            // 
            this.groupControl4.Location = new System.Drawing.Point(365, 355);
            this.groupControl4.Name = "groupControl4";
            this.groupControl4.Size = new System.Drawing.Size(345, 205);
            this.groupControl4.Text = "Паллета";
            this.Controls.Add(this.groupControl4);
            // 
            // layoutControlItem32
            // 
            this.layoutControlItem32.Location = new System.Drawing.Point(10, 28);
            this.layoutControlItem32.Name = "layoutControlItem32";
            this.layoutControlItem32.Text = "Ящиков";
            this.groupControl4.Controls.Add(this.layoutControlItem32);
            // 
            // lblPalletInfo_BoxCount
            // 
            this.lblPalletInfo_BoxCount.Location = new System.Drawing.Point(140, 26);
            this.lblPalletInfo_BoxCount.Name = "lblPalletInfo_BoxCount";
            this.lblPalletInfo_BoxCount.Size = new System.Drawing.Size(195, 24);
            this.lblPalletInfo_BoxCount.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.groupControl4.Controls.Add(this.lblPalletInfo_BoxCount);
            // 
            // layoutControlItem33
            // 
            this.layoutControlItem33.Location = new System.Drawing.Point(10, 57);
            this.layoutControlItem33.Name = "layoutControlItem33";
            this.layoutControlItem33.Text = "Нетто, кг";
            this.groupControl4.Controls.Add(this.layoutControlItem33);
            // 
            // lblPalletInfo_WeightNet
            // 
            this.lblPalletInfo_WeightNet.Location = new System.Drawing.Point(140, 55);
            this.lblPalletInfo_WeightNet.Name = "lblPalletInfo_WeightNet";
            this.lblPalletInfo_WeightNet.Size = new System.Drawing.Size(195, 24);
            this.lblPalletInfo_WeightNet.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.groupControl4.Controls.Add(this.lblPalletInfo_WeightNet);
            // 
            // layoutControlItem41
            // 
            this.layoutControlItem41.Location = new System.Drawing.Point(10, 86);
            this.layoutControlItem41.Name = "layoutControlItem41";
            this.layoutControlItem41.Text = "Брутто, кг";
            this.groupControl4.Controls.Add(this.layoutControlItem41);
            // 
            // lblPalletInfo_WeightGross
            // 
            this.lblPalletInfo_WeightGross.Location = new System.Drawing.Point(140, 84);
            this.lblPalletInfo_WeightGross.Name = "lblPalletInfo_WeightGross";
            this.lblPalletInfo_WeightGross.Size = new System.Drawing.Size(195, 24);
            this.lblPalletInfo_WeightGross.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.groupControl4.Controls.Add(this.lblPalletInfo_WeightGross);
            // 
            // layoutControlItem42
            // 
            this.layoutControlItem42.Location = new System.Drawing.Point(10, 115);
            this.layoutControlItem42.Name = "layoutControlItem42";
            this.layoutControlItem42.Text = "Сделано";
            this.groupControl4.Controls.Add(this.layoutControlItem42);
            // 
            // lblPalletInfo_Done
            // 
            this.lblPalletInfo_Done.Location = new System.Drawing.Point(140, 113);
            this.lblPalletInfo_Done.Name = "lblPalletInfo_Done";
            this.lblPalletInfo_Done.Size = new System.Drawing.Size(195, 24);
            this.lblPalletInfo_Done.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.groupControl4.Controls.Add(this.lblPalletInfo_Done);
            // 
            // layoutControlItem43
            // 
            this.layoutControlItem43.Location = new System.Drawing.Point(10, 144);
            this.layoutControlItem43.Name = "layoutControlItem43";
            this.layoutControlItem43.Text = "Требуется";
            this.groupControl4.Controls.Add(this.layoutControlItem43);
            // 
            // lblPalletInfo_Required
            // 
            this.lblPalletInfo_Required.Location = new System.Drawing.Point(140, 142);
            this.lblPalletInfo_Required.Name = "lblPalletInfo_Required";
            this.lblPalletInfo_Required.Size = new System.Drawing.Size(195, 24);
            this.lblPalletInfo_Required.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.groupControl4.Controls.Add(this.lblPalletInfo_Required);
            // 
            // layoutControlItem44
            // 
            this.layoutControlItem44.Location = new System.Drawing.Point(10, 173);
            this.layoutControlItem44.Name = "layoutControlItem44";
            this.layoutControlItem44.Text = "Осталось";
            this.groupControl4.Controls.Add(this.layoutControlItem44);
            // 
            // lblPalletInfo_Remains
            // 
            this.lblPalletInfo_Remains.Location = new System.Drawing.Point(140, 171);
            this.lblPalletInfo_Remains.Name = "lblPalletInfo_Remains";
            this.lblPalletInfo_Remains.Size = new System.Drawing.Size(195, 24);
            this.lblPalletInfo_Remains.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.groupControl4.Controls.Add(this.lblPalletInfo_Remains);
            // 
            // layoutControlItem39
            // 
            this.layoutControlItem39.Location = new System.Drawing.Point(20, 568);
            this.layoutControlItem39.Name = "layoutControlItem39";
            this.layoutControlItem39.Text = "Итого нетто";
            this.Controls.Add(this.layoutControlItem39);
            // 
            // lblTotalInfo_WeightNet
            // 
            this.lblTotalInfo_WeightNet.Location = new System.Drawing.Point(130, 566);
            this.lblTotalInfo_WeightNet.Name = "lblTotalInfo_WeightNet";
            this.lblTotalInfo_WeightNet.Size = new System.Drawing.Size(220, 24);
            this.lblTotalInfo_WeightNet.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.Controls.Add(this.lblTotalInfo_WeightNet);
            // 
            // layoutControlItem45
            // 
            this.layoutControlItem45.Location = new System.Drawing.Point(375, 568);
            this.layoutControlItem45.Name = "layoutControlItem45";
            this.layoutControlItem45.Text = "Итого брутто";
            this.Controls.Add(this.layoutControlItem45);
            // 
            // lblTotalInfo_WeightGross
            // 
            this.lblTotalInfo_WeightGross.Location = new System.Drawing.Point(485, 566);
            this.lblTotalInfo_WeightGross.Name = "lblTotalInfo_WeightGross";
            this.lblTotalInfo_WeightGross.Size = new System.Drawing.Size(220, 24);
            this.lblTotalInfo_WeightGross.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.Controls.Add(this.lblTotalInfo_WeightGross);
            // 
            // sbttnPortion
            // 
            this.sbttnPortion.Location = new System.Drawing.Point(10, 600);
            this.sbttnPortion.Name = "sbttnPortion";
            this.sbttnPortion.Size = new System.Drawing.Size(170, 50);
            this.sbttnPortion.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.sbttnPortion.Text = "Печать";
            this.sbttnPortion.Click += new System.EventHandler(this.sbttnPrint_Click);
            this.Controls.Add(this.sbttnPortion);
            // 
            // sbttnBox
            // 
            this.sbttnBox.Location = new System.Drawing.Point(186, 600);
            this.sbttnBox.Name = "sbttnBox";
            this.sbttnBox.Size = new System.Drawing.Size(170, 50);
            this.sbttnBox.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.sbttnBox.Text = "Закрыть ящик";
            this.sbttnBox.Click += new System.EventHandler(this.sbttnBox_Click);
            this.Controls.Add(this.sbttnBox);
            // 
            // sbttnPallet
            // 
            this.sbttnPallet.Location = new System.Drawing.Point(362, 600);
            this.sbttnPallet.Name = "sbttnPallet";
            this.sbttnPallet.Size = new System.Drawing.Size(170, 50);
            this.sbttnPallet.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.sbttnPallet.Text = "Закрыть паллету";
            this.sbttnPallet.Click += new System.EventHandler(this.sbttnPallet_Click);
            this.Controls.Add(this.sbttnPallet);
            // 
            // sbttnCancel
            // 
            this.sbttnCancel.Location = new System.Drawing.Point(538, 600);
            this.sbttnCancel.Name = "sbttnCancel";
            this.sbttnCancel.Size = new System.Drawing.Size(170, 50);
            this.sbttnCancel.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.sbttnCancel.Text = "Отмена";
            this.sbttnCancel.Click += new System.EventHandler(this.sbttnCancel_Click);
            this.Controls.Add(this.sbttnCancel);
            // 
            // sbttnRepeate
            // 
            this.sbttnRepeate.Location = new System.Drawing.Point(10, 656);
            this.sbttnRepeate.Name = "sbttnRepeate";
            this.sbttnRepeate.Size = new System.Drawing.Size(170, 50);
            this.sbttnRepeate.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.sbttnRepeate.Text = "Повтор";
            this.sbttnRepeate.Click += new System.EventHandler(this.sbttnRepeate_Click);
            this.Controls.Add(this.sbttnRepeate);
            // 
            // sbttnVariablesAndCounters
            // 
            this.sbttnVariablesAndCounters.Location = new System.Drawing.Point(186, 656);
            this.sbttnVariablesAndCounters.Name = "sbttnVariablesAndCounters";
            this.sbttnVariablesAndCounters.Size = new System.Drawing.Size(170, 50);
            this.sbttnVariablesAndCounters.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.sbttnVariablesAndCounters.Text = "Переменные и тара";
            this.sbttnVariablesAndCounters.Click += new System.EventHandler(this.sbttnVariables_Click);
            this.Controls.Add(this.sbttnVariablesAndCounters);
            // 
            // sbttnPause
            // 
            this.sbttnPause.Location = new System.Drawing.Point(362, 656);
            this.sbttnPause.Name = "sbttnPause";
            this.sbttnPause.Size = new System.Drawing.Size(170, 50);
            this.sbttnPause.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.sbttnPause.Text = "Пауза";
            this.sbttnPause.Click += new System.EventHandler(this.sbttnPause_Click);
            this.Controls.Add(this.sbttnPause);
            // 
            // sbttnWorkStatus
            // 
            this.sbttnWorkStatus.Location = new System.Drawing.Point(538, 656);
            this.sbttnWorkStatus.Name = "sbttnWorkStatus";
            this.sbttnWorkStatus.Size = new System.Drawing.Size(170, 50);
            this.sbttnWorkStatus.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.sbttnWorkStatus.Text = "Состояние упаковки";
            this.sbttnWorkStatus.Click += new System.EventHandler(this.sbttnWorkStatus_Click);
            this.Controls.Add(this.sbttnWorkStatus);
            // 
            // checkEdit1
            // 
            this.checkEdit1.Location = new System.Drawing.Point(10, 715);
            this.checkEdit1.Name = "checkEdit1";
            this.checkEdit1.Size = new System.Drawing.Size(300, 24);
            this.checkEdit1.Text = "Печать портионной этикетки";
            this.checkEdit1.CheckedChanged += new System.EventHandler(this.checkEdit1_CheckedChanged);
            this.Controls.Add(this.checkEdit1);
            // 
            // groupControl5
            // 
            this.groupControl5.Location = new System.Drawing.Point(720, 45);
            this.groupControl5.Name = "groupControl5";
            this.groupControl5.Size = new System.Drawing.Size(450, 700);
            this.groupControl5.SizeChanged += new System.EventHandler(this.groupControl5_SizeChanged);
            this.Controls.Add(this.groupControl5);
            // 
            // imageSlider1
            // 
            this.imageSlider1.Location = new System.Drawing.Point(5, 20);
            this.imageSlider1.Name = "imageSlider1";
            this.imageSlider1.Size = new System.Drawing.Size(440, 275);
            this.imageSlider1.DoubleClick += new System.EventHandler(this.imageSlider1_DoubleClick);
            this.groupControl5.Controls.Add(this.imageSlider1);
            // 
            // SingleModeControlEx
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Font = new System.Drawing.Font("Tahoma", 10F);
            this.Name = "SingleModeControlEx";
            this.Size = new System.Drawing.Size(1185, 760);
            this.ResumeLayout(false);
        }

        #endregion
    }
}

#pragma warning restore 1591
