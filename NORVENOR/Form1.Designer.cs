namespace NORVENOR
{
    partial class Form1
    {
        // Used only by StyleGridView6…13 and ReadRom; radTreeView1 is created below, the grids are not.
        private Telerik.WinControls.UI.RadTreeView radTreeView1;
        private Telerik.WinControls.UI.RadGridView radGridView6;
        private Telerik.WinControls.UI.RadGridView radGridView7;
        private Telerik.WinControls.UI.RadGridView radGridView8;
        private Telerik.WinControls.UI.RadGridView radGridView9;
        private Telerik.WinControls.UI.RadGridView radGridView12;
        private Telerik.WinControls.UI.RadGridView radGridView13;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn1 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn2 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn3 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn4 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn5 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn6 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn7 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn8 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn9 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn10 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn11 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn12 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn13 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn14 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn15 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn16 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn17 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn18 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn19 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn20 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn21 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn22 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn23 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn24 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn25 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn26 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn27 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.radTitleBar1 = new Telerik.WinControls.UI.RadTitleBar();
            this.radButton10 = new Telerik.WinControls.UI.RadButton();
            this.radButton1 = new Telerik.WinControls.UI.RadButton();
            this.radPageView1 = new Telerik.WinControls.UI.RadPageView();
            this.radGroupBox1 = new Telerik.WinControls.UI.RadGroupBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.radButton27 = new Telerik.WinControls.UI.RadButton();
            this.radLabel77 = new Telerik.WinControls.UI.RadLabel();
            this.FrLabel = new Telerik.WinControls.UI.RadLabel();
            this.radLabel78 = new Telerik.WinControls.UI.RadLabel();
            this.SCLabel = new Telerik.WinControls.UI.RadLabel();
            this.radLabel79 = new Telerik.WinControls.UI.RadLabel();
            this.SNLabel = new Telerik.WinControls.UI.RadLabel();
            this.radLabel80 = new Telerik.WinControls.UI.RadLabel();
            this.CLLabel = new Telerik.WinControls.UI.RadLabel();
            this.radLabel81 = new Telerik.WinControls.UI.RadLabel();
            this.CHLabel = new Telerik.WinControls.UI.RadLabel();
            this.radLabel82 = new Telerik.WinControls.UI.RadLabel();
            this.DHLabel = new Telerik.WinControls.UI.RadLabel();
            this.radLabel83 = new Telerik.WinControls.UI.RadLabel();
            this.CmdLabel = new Telerik.WinControls.UI.RadLabel();
            this.radLabel84 = new Telerik.WinControls.UI.RadLabel();
            this.RSTATLabel = new Telerik.WinControls.UI.RadLabel();
            this.radLabel85 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel60 = new Telerik.WinControls.UI.RadLabel();
            this.BSYLabel = new Telerik.WinControls.UI.RadLabel();
            this.radLabel66 = new Telerik.WinControls.UI.RadLabel();
            this.DRDYLabel = new Telerik.WinControls.UI.RadLabel();
            this.radLabel68 = new Telerik.WinControls.UI.RadLabel();
            this.DRQLabel = new Telerik.WinControls.UI.RadLabel();
            this.radLabel64 = new Telerik.WinControls.UI.RadLabel();
            this.ErrLabel = new Telerik.WinControls.UI.RadLabel();
            this.radLabel86 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel33 = new Telerik.WinControls.UI.RadLabel();
            this.L1 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel35 = new Telerik.WinControls.UI.RadLabel();
            this.L2 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel37 = new Telerik.WinControls.UI.RadLabel();
            this.L3 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel39 = new Telerik.WinControls.UI.RadLabel();
            this.L4 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel41 = new Telerik.WinControls.UI.RadLabel();
            this.L5 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel74 = new Telerik.WinControls.UI.RadLabel();
            this.L6 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel45 = new Telerik.WinControls.UI.RadLabel();
            this.L7 = new Telerik.WinControls.UI.RadLabel();
            this.radPageViewPage1 = new Telerik.WinControls.UI.RadPageViewPage();
            this.radPageViewPage5 = new Telerik.WinControls.UI.RadPageViewPage();
            this.radPageViewPage2 = new Telerik.WinControls.UI.RadPageViewPage();
            this.radPageViewPage4 = new Telerik.WinControls.UI.RadPageViewPage();
            this.radPageViewPage3 = new Telerik.WinControls.UI.RadPageViewPage();
            this.radPageViewPage6 = new Telerik.WinControls.UI.RadPageViewPage();
            this.radPageViewPage8 = new Telerik.WinControls.UI.RadPageViewPage();
            this.radPageViewPage10 = new Telerik.WinControls.UI.RadPageViewPage();
            this.radPageViewPage14 = new Telerik.WinControls.UI.RadPageViewPage();
            this.radPageViewPage15 = new Telerik.WinControls.UI.RadPageViewPage();
            this.radPageViewPage9 = new Telerik.WinControls.UI.RadPageViewPage();
            this.radPageViewPage7 = new Telerik.WinControls.UI.RadPageViewPage();
            this.radPageViewPage16 = new Telerik.WinControls.UI.RadPageViewPage();
            this.radPageViewPage17 = new Telerik.WinControls.UI.RadPageViewPage();
            this.PST_PageView = new Telerik.WinControls.UI.RadPageViewPage();
            this.radGridView1 = new Telerik.WinControls.UI.RadGridView();
            this.radPageView9 = new Telerik.WinControls.UI.RadPageView();
            this.radGroupBox82 = new Telerik.WinControls.UI.RadGroupBox();
            this.radLabel87 = new Telerik.WinControls.UI.RadLabel();
            this.radTextBox212 = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel88 = new Telerik.WinControls.UI.RadLabel();
            this.radTextBox213 = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel89 = new Telerik.WinControls.UI.RadLabel();
            this.radTextBox214 = new Telerik.WinControls.UI.RadTextBox();
            this.radButton17 = new Telerik.WinControls.UI.RadButton();
            this.radButton31 = new Telerik.WinControls.UI.RadButton();
            this.radButton34 = new Telerik.WinControls.UI.RadButton();
            this.radButton20 = new Telerik.WinControls.UI.RadButton();
            this.radButton23 = new Telerik.WinControls.UI.RadButton();
            this.radButton24 = new Telerik.WinControls.UI.RadButton();
            this.radSplitButton4 = new Telerik.WinControls.UI.RadSplitButton();
            this.radMenuButtonItem12 = new Telerik.WinControls.UI.RadMenuButtonItem();
            this.radMenuButtonItem13 = new Telerik.WinControls.UI.RadMenuButtonItem();
            this.radMenuButtonItem10 = new Telerik.WinControls.UI.RadMenuButtonItem();
            this.radGroupBox81 = new Telerik.WinControls.UI.RadGroupBox();
            this.radButton29 = new Telerik.WinControls.UI.RadButton();
            this.radCheckBox8 = new Telerik.WinControls.UI.RadCheckBox();
            this.radButton30 = new Telerik.WinControls.UI.RadButton();
            this.radGroupBox7 = new Telerik.WinControls.UI.RadGroupBox();
            this.radRadioButton1 = new Telerik.WinControls.UI.RadRadioButton();
            this.radRadioButton2 = new Telerik.WinControls.UI.RadRadioButton();
            this.radRadioButton3 = new Telerik.WinControls.UI.RadRadioButton();
            this.radCheckBox9 = new Telerik.WinControls.UI.RadCheckBox();
            this.radGroupBox9 = new Telerik.WinControls.UI.RadGroupBox();
            this.radRadioButton4 = new Telerik.WinControls.UI.RadRadioButton();
            this.radRadioButton5 = new Telerik.WinControls.UI.RadRadioButton();
            this.radButton25 = new Telerik.WinControls.UI.RadButton();
            this.radButton26 = new Telerik.WinControls.UI.RadButton();
            this.radButton18 = new Telerik.WinControls.UI.RadButton();
            this.radGroupBox11 = new Telerik.WinControls.UI.RadGroupBox();
            this.radRadioButton6 = new Telerik.WinControls.UI.RadRadioButton();
            this.radRadioButton7 = new Telerik.WinControls.UI.RadRadioButton();
            this.radButton35 = new Telerik.WinControls.UI.RadButton();
            this.radListView5 = new Telerik.WinControls.UI.RadListView();
            this.radGroupBox12 = new Telerik.WinControls.UI.RadGroupBox();
            this.radListView7 = new Telerik.WinControls.UI.RadListView();
            this.radTextBox38 = new Telerik.WinControls.UI.RadTextBox();
            this.radGroupBox13 = new Telerik.WinControls.UI.RadGroupBox();
            this.radLabel90 = new Telerik.WinControls.UI.RadLabel();
            this.radTextBox1 = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel91 = new Telerik.WinControls.UI.RadLabel();
            this.radTextBox7 = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel92 = new Telerik.WinControls.UI.RadLabel();
            this.radTextBox5 = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel71 = new Telerik.WinControls.UI.RadLabel();
            this.radTextBox6 = new Telerik.WinControls.UI.RadTextBox();
            this.radButton36 = new Telerik.WinControls.UI.RadButton();
            this.radButton37 = new Telerik.WinControls.UI.RadButton();
            this.radGroupBox14 = new Telerik.WinControls.UI.RadGroupBox();
            this.radRadioButton10 = new Telerik.WinControls.UI.RadRadioButton();
            this.radRadioButton11 = new Telerik.WinControls.UI.RadRadioButton();
            this.radRadioButton12 = new Telerik.WinControls.UI.RadRadioButton();
            this.radGroupBox15 = new Telerik.WinControls.UI.RadGroupBox();
            this.radRadioButton8 = new Telerik.WinControls.UI.RadRadioButton();
            this.radRadioButton9 = new Telerik.WinControls.UI.RadRadioButton();
            this.radButton39 = new Telerik.WinControls.UI.RadButton();
            this.radButton38 = new Telerik.WinControls.UI.RadButton();
            this.radButton40 = new Telerik.WinControls.UI.RadButton();
            this.radButton32 = new Telerik.WinControls.UI.RadButton();
            this.radButton33 = new Telerik.WinControls.UI.RadButton();
            this.radPageView3 = new Telerik.WinControls.UI.RadPageView();
            this.radSplitButton1 = new Telerik.WinControls.UI.RadSplitButton();
            this.radMenuButtonItem7 = new Telerik.WinControls.UI.RadMenuButtonItem();
            this.radGridView14 = new Telerik.WinControls.UI.RadGridView();
            this.radButton7 = new Telerik.WinControls.UI.RadButton();
            this.radButton8 = new Telerik.WinControls.UI.RadButton();
            this.radGroupBox16 = new Telerik.WinControls.UI.RadGroupBox();
            this.radButton41 = new Telerik.WinControls.UI.RadButton();
            this.radButton132 = new Telerik.WinControls.UI.RadButton();
            this.radButton134 = new Telerik.WinControls.UI.RadButton();
            this.radButton135 = new Telerik.WinControls.UI.RadButton();
            this.radButton148 = new Telerik.WinControls.UI.RadButton();
            this.radListView4 = new Telerik.WinControls.UI.RadListView();
            this.radPageView4 = new Telerik.WinControls.UI.RadPageView();
            this.radTreeView1 = new Telerik.WinControls.UI.RadTreeView();
            this.radGroupBox17 = new Telerik.WinControls.UI.RadGroupBox();
            this.radButton42 = new Telerik.WinControls.UI.RadButton();
            this.radButton43 = new Telerik.WinControls.UI.RadButton();
            this.radButton46 = new Telerik.WinControls.UI.RadButton();
            this.radButton44 = new Telerik.WinControls.UI.RadButton();
            this.radButton45 = new Telerik.WinControls.UI.RadButton();
            this.radGroupBox19 = new Telerik.WinControls.UI.RadGroupBox();
            this.radButton47 = new Telerik.WinControls.UI.RadButton();
            this.radTextBox3 = new Telerik.WinControls.UI.RadTextBox();
            this.radGroupBox20 = new Telerik.WinControls.UI.RadGroupBox();
            this.radDropDownList2 = new Telerik.WinControls.UI.RadDropDownList();
            this.radButton48 = new Telerik.WinControls.UI.RadButton();
            this.radButton50 = new Telerik.WinControls.UI.RadButton();
            this.radGroupBox21 = new Telerik.WinControls.UI.RadGroupBox();
            this.radTextBox8 = new Telerik.WinControls.UI.RadTextBox();
            this.ViewLBAs = new Telerik.WinControls.UI.RadButton();
            this.DestrokeButton = new Telerik.WinControls.UI.RadButton();
            this.radGroupBox22 = new Telerik.WinControls.UI.RadGroupBox();
            this.radLabel72 = new Telerik.WinControls.UI.RadLabel();
            this.radTextBox9 = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel69 = new Telerik.WinControls.UI.RadLabel();
            this.radTextBox10 = new Telerik.WinControls.UI.RadTextBox();
            this.ViewSNButton = new Telerik.WinControls.UI.RadButton();
            this.radButton51 = new Telerik.WinControls.UI.RadButton();
            this.radGroupBox23 = new Telerik.WinControls.UI.RadGroupBox();
            this.radButton52 = new Telerik.WinControls.UI.RadButton();
            this.radLabel70 = new Telerik.WinControls.UI.RadLabel();
            this.radDropDownList4 = new Telerik.WinControls.UI.RadDropDownList();
            this.radGroupBox24 = new Telerik.WinControls.UI.RadGroupBox();
            this.radCheckBox10 = new Telerik.WinControls.UI.RadCheckBox();
            this.radCheckBox11 = new Telerik.WinControls.UI.RadCheckBox();
            this.radCheckBox12 = new Telerik.WinControls.UI.RadCheckBox();
            this.radCheckBox13 = new Telerik.WinControls.UI.RadCheckBox();
            this.radCheckBox14 = new Telerik.WinControls.UI.RadCheckBox();
            this.radCheckBox15 = new Telerik.WinControls.UI.RadCheckBox();
            this.radCheckBox16 = new Telerik.WinControls.UI.RadCheckBox();
            this.radCheckBox17 = new Telerik.WinControls.UI.RadCheckBox();
            this.radGroupBox25 = new Telerik.WinControls.UI.RadGroupBox();
            this.radCheckBox18 = new Telerik.WinControls.UI.RadCheckBox();
            this.radCheckBox19 = new Telerik.WinControls.UI.RadCheckBox();
            this.radCheckBox20 = new Telerik.WinControls.UI.RadCheckBox();
            this.radButton53 = new Telerik.WinControls.UI.RadButton();
            this.radGroupBox27 = new Telerik.WinControls.UI.RadGroupBox();
            this.radButton54 = new Telerik.WinControls.UI.RadButton();
            this.radButton55 = new Telerik.WinControls.UI.RadButton();
            this.radButton56 = new Telerik.WinControls.UI.RadButton();
            this.radButton58 = new Telerik.WinControls.UI.RadButton();
            this.radButton60 = new Telerik.WinControls.UI.RadButton();
            this.radButton59 = new Telerik.WinControls.UI.RadButton();
            this.radButton64 = new Telerik.WinControls.UI.RadButton();
            this.radGroupBox60 = new Telerik.WinControls.UI.RadGroupBox();
            this.radGridView11 = new Telerik.WinControls.UI.RadGridView();
            this.radGridView4 = new Telerik.WinControls.UI.RadGridView();
            this.radGroupBox61 = new Telerik.WinControls.UI.RadGroupBox();
            this.radCheckBox27 = new Telerik.WinControls.UI.RadCheckBox();
            this.radCheckBox26 = new Telerik.WinControls.UI.RadCheckBox();
            this.radCheckBox25 = new Telerik.WinControls.UI.RadCheckBox();
            this.radCheckBox21 = new Telerik.WinControls.UI.RadCheckBox();
            this.radCheckBox22 = new Telerik.WinControls.UI.RadCheckBox();
            this.radCheckBox23 = new Telerik.WinControls.UI.RadCheckBox();
            this.radCheckBox24 = new Telerik.WinControls.UI.RadCheckBox();
            this.radLabel61 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel375 = new Telerik.WinControls.UI.RadLabel();
            this.radButton57 = new Telerik.WinControls.UI.RadButton();
            this.radGroupBox28 = new Telerik.WinControls.UI.RadGroupBox();
            this.radLabel62 = new Telerik.WinControls.UI.RadLabel();
            this.radTextBox11 = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel42 = new Telerik.WinControls.UI.RadLabel();
            this.radDropDownList15 = new Telerik.WinControls.UI.RadDropDownList();
            this.radButton61 = new Telerik.WinControls.UI.RadButton();
            this.radGroupBox63 = new Telerik.WinControls.UI.RadGroupBox();
            this.radLabel43 = new Telerik.WinControls.UI.RadLabel();
            this.radTextBox42 = new Telerik.WinControls.UI.RadTextBox();
            this.radTextBox43 = new Telerik.WinControls.UI.RadTextBox();
            this.radTextBox45 = new Telerik.WinControls.UI.RadTextBox();
            this.radButton63 = new Telerik.WinControls.UI.RadButton();
            this.radTextBox46 = new Telerik.WinControls.UI.RadTextBox();
            this.radGroupBox64 = new Telerik.WinControls.UI.RadGroupBox();
            this.radTextBox41 = new Telerik.WinControls.UI.RadTextBox();
            this.radButton62 = new Telerik.WinControls.UI.RadButton();
            this.radListView8 = new Telerik.WinControls.UI.RadListView();
            this.radPageView6 = new Telerik.WinControls.UI.RadPageView();
            this.radPageViewPage11 = new Telerik.WinControls.UI.RadPageViewPage();
            this.radPageViewPage12 = new Telerik.WinControls.UI.RadPageViewPage();
            this.radPageViewPage13 = new Telerik.WinControls.UI.RadPageViewPage();
            this.PhysicalParmetersButton1 = new Telerik.WinControls.UI.RadButton();
            this.radListView6 = new Telerik.WinControls.UI.RadListView();
            this.radDropDownList5 = new Telerik.WinControls.UI.RadDropDownList();
            this.radButton153 = new Telerik.WinControls.UI.RadButton();
            this.radTextBox215 = new Telerik.WinControls.UI.RadTextBox();
            this.radGridView2 = new Telerik.WinControls.UI.RadGridView();
            this.radButton150 = new Telerik.WinControls.UI.RadButton();
            this.radTextBox50 = new Telerik.WinControls.UI.RadTextBox();
            this.radGridView17 = new Telerik.WinControls.UI.RadGridView();
            this.radGroupBox35 = new Telerik.WinControls.UI.RadGroupBox();
            this.radButton74 = new Telerik.WinControls.UI.RadButton();
            this.radButton77 = new Telerik.WinControls.UI.RadButton();
            this.radButton79 = new Telerik.WinControls.UI.RadButton();
            this.radButton78 = new Telerik.WinControls.UI.RadButton();
            this.radButton76 = new Telerik.WinControls.UI.RadButton();
            this.radButton80 = new Telerik.WinControls.UI.RadButton();
            this.radButton75 = new Telerik.WinControls.UI.RadButton();
            this.radListView9 = new Telerik.WinControls.UI.RadListView();
            this.radTextBox14 = new Telerik.WinControls.UI.RadTextBox();
            this.radGroupBox36 = new Telerik.WinControls.UI.RadGroupBox();
            this.radButton81 = new Telerik.WinControls.UI.RadButton();
            this.radProgressBar3 = new Telerik.WinControls.UI.RadProgressBar();
            this.radLabel130 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel131 = new Telerik.WinControls.UI.RadLabel();
            this.radGroupBox93 = new Telerik.WinControls.UI.RadGroupBox();
            this.radLabel132 = new Telerik.WinControls.UI.RadLabel();
            this.radGroupBox33 = new Telerik.WinControls.UI.RadGroupBox();
            this.radButton82 = new Telerik.WinControls.UI.RadButton();
            this.radListView10 = new Telerik.WinControls.UI.RadListView();
            this.radGroupBox34 = new Telerik.WinControls.UI.RadGroupBox();
            this.radLabel27 = new Telerik.WinControls.UI.RadLabel();
            this.radTextBox15 = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel31 = new Telerik.WinControls.UI.RadLabel();
            this.radTextBox16 = new Telerik.WinControls.UI.RadTextBox();
            this.radButton85 = new Telerik.WinControls.UI.RadButton();
            this.radButton84 = new Telerik.WinControls.UI.RadButton();
            this.radButton83 = new Telerik.WinControls.UI.RadButton();
            this.radGroupBox39 = new Telerik.WinControls.UI.RadGroupBox();
            this.radDropDownList6 = new Telerik.WinControls.UI.RadDropDownList();
            this.radButton86 = new Telerik.WinControls.UI.RadButton();
            this.radButton87 = new Telerik.WinControls.UI.RadButton();
            this.radGroupBox38 = new Telerik.WinControls.UI.RadGroupBox();
            this.radMultiColumnComboBox2 = new Telerik.WinControls.UI.RadMultiColumnComboBox();
            this.radButton88 = new Telerik.WinControls.UI.RadButton();
            this.radButton89 = new Telerik.WinControls.UI.RadButton();
            this.hexEdit3 = new HexEdit();
            this.radGroupBox101 = new Telerik.WinControls.UI.RadGroupBox();
            this.radLabel175 = new Telerik.WinControls.UI.RadLabel();
            this.radTextBox217 = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel176 = new Telerik.WinControls.UI.RadLabel();
            this.radTextBox218 = new Telerik.WinControls.UI.RadTextBox();
            this.radButton65 = new Telerik.WinControls.UI.RadButton();
            this.radLabel173 = new Telerik.WinControls.UI.RadLabel();
            this.radDropDownList13 = new Telerik.WinControls.UI.RadDropDownList();
            this.radButton156 = new Telerik.WinControls.UI.RadButton();
            this.radButton66 = new Telerik.WinControls.UI.RadButton();
            this.radButton157 = new Telerik.WinControls.UI.RadButton();
            this.radGroupBox99 = new Telerik.WinControls.UI.RadGroupBox();
            this.radLabel174 = new Telerik.WinControls.UI.RadLabel();
            this.radSpinEditor2 = new Telerik.WinControls.UI.RadSpinEditor();
            this.radTextBox220 = new Telerik.WinControls.UI.RadTextBox();
            this.radSpinEditor3 = new Telerik.WinControls.UI.RadSpinEditor();
            this.radTextBox221 = new Telerik.WinControls.UI.RadTextBox();
            this.radSpinEditor4 = new Telerik.WinControls.UI.RadSpinEditor();
            this.radTextBox222 = new Telerik.WinControls.UI.RadTextBox();
            this.radSpinEditor5 = new Telerik.WinControls.UI.RadSpinEditor();
            this.radTextBox223 = new Telerik.WinControls.UI.RadTextBox();
            this.radSpinEditor6 = new Telerik.WinControls.UI.RadSpinEditor();
            this.radTextBox224 = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel7 = new Telerik.WinControls.UI.RadLabel();
            this.radTextBox48 = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel29 = new Telerik.WinControls.UI.RadLabel();
            this.radSpinEditor7 = new Telerik.WinControls.UI.RadSpinEditor();
            this.radLabel399 = new Telerik.WinControls.UI.RadLabel();
            this.radTextBox225 = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel405 = new Telerik.WinControls.UI.RadLabel();
            this.radTextBox226 = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel400 = new Telerik.WinControls.UI.RadLabel();
            this.radTextBox227 = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel401 = new Telerik.WinControls.UI.RadLabel();
            this.radTextBox228 = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel402 = new Telerik.WinControls.UI.RadLabel();
            this.radTextBox229 = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel404 = new Telerik.WinControls.UI.RadLabel();
            this.radTextBox230 = new Telerik.WinControls.UI.RadTextBox();
            this.radGroupBox103 = new Telerik.WinControls.UI.RadGroupBox();
            this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.radProgressBar4 = new Telerik.WinControls.UI.RadProgressBar();
            this.radLabel403 = new Telerik.WinControls.UI.RadLabel();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.radGroupBox104 = new Telerik.WinControls.UI.RadGroupBox();
            this.radGridView18 = new Telerik.WinControls.UI.RadGridView();
            this.radSplitButton3 = new Telerik.WinControls.UI.RadSplitButton();
            this.radMenuButtonItem11 = new Telerik.WinControls.UI.RadMenuButtonItem();
            this.radMenuButtonItem15 = new Telerik.WinControls.UI.RadMenuButtonItem();
            this.radMenuButtonItem16 = new Telerik.WinControls.UI.RadMenuButtonItem();
            this.radMenuButtonItem17 = new Telerik.WinControls.UI.RadMenuButtonItem();
            this.radButton2 = new Telerik.WinControls.UI.RadButton();
            this.radButton67 = new Telerik.WinControls.UI.RadButton();
            this.radButton68 = new Telerik.WinControls.UI.RadButton();
            this.radButton69 = new Telerik.WinControls.UI.RadButton();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.radMultiColumnComboBox3 = new Telerik.WinControls.UI.RadMultiColumnComboBox();
            this.radListView11 = new Telerik.WinControls.UI.RadListView();
            this.hexEdit1 = new HexEdit();
            this.radLabel407 = new Telerik.WinControls.UI.RadLabel();
            this.radTextBox12 = new Telerik.WinControls.UI.RadTextBox();
            this.radButton93 = new Telerik.WinControls.UI.RadButton();
            this.radLabel408 = new Telerik.WinControls.UI.RadLabel();
            this.radTextBox13 = new Telerik.WinControls.UI.RadTextBox();
            this.radButton94 = new Telerik.WinControls.UI.RadButton();
            this.radButton90 = new Telerik.WinControls.UI.RadButton();
            this.radButton91 = new Telerik.WinControls.UI.RadButton();
            this.radButton92 = new Telerik.WinControls.UI.RadButton();
            this.radButton95 = new Telerik.WinControls.UI.RadButton();
            this.radButton96 = new Telerik.WinControls.UI.RadButton();
            this.radGridView3 = new Telerik.WinControls.UI.RadGridView();
            this.radGroupBox18 = new Telerik.WinControls.UI.RadGroupBox();
            this.radLabel53 = new Telerik.WinControls.UI.RadLabel();
            this.radTextBox28 = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel54 = new Telerik.WinControls.UI.RadLabel();
            this.radTextBox30 = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel55 = new Telerik.WinControls.UI.RadLabel();
            this.radTextBox31 = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel58 = new Telerik.WinControls.UI.RadLabel();
            this.radTextBox32 = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel63 = new Telerik.WinControls.UI.RadLabel();
            this.radTextBox33 = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel59 = new Telerik.WinControls.UI.RadLabel();
            this.radTextBox34 = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel65 = new Telerik.WinControls.UI.RadLabel();
            this.radTextBox35 = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel370 = new Telerik.WinControls.UI.RadLabel();
            this.radTextBox36 = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel57 = new Telerik.WinControls.UI.RadLabel();
            this.radTextBox37 = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel387 = new Telerik.WinControls.UI.RadLabel();
            this.radTextBox185 = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel391 = new Telerik.WinControls.UI.RadLabel();
            this.radTextBox189 = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel388 = new Telerik.WinControls.UI.RadLabel();
            this.radTextBox190 = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel389 = new Telerik.WinControls.UI.RadLabel();
            this.radTextBox191 = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel390 = new Telerik.WinControls.UI.RadLabel();
            this.radTextBox192 = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel393 = new Telerik.WinControls.UI.RadLabel();
            this.radTextBox193 = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel392 = new Telerik.WinControls.UI.RadLabel();
            this.radTextBox194 = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel395 = new Telerik.WinControls.UI.RadLabel();
            this.radTextBox195 = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel67 = new Telerik.WinControls.UI.RadLabel();
            this.radTextBox211 = new Telerik.WinControls.UI.RadTextBox();
            this.radButton11 = new Telerik.WinControls.UI.RadButton();
            this.dataSet1 = new System.Data.DataSet();
            this.dataTable1 = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn4 = new System.Data.DataColumn();
            this.dataColumn6 = new System.Data.DataColumn();
            this.dataColumn7 = new System.Data.DataColumn();
            this.dataColumn34 = new System.Data.DataColumn();
            this.dataColumn35 = new System.Data.DataColumn();
            this.dataColumn36 = new System.Data.DataColumn();
            this.dataColumn41 = new System.Data.DataColumn();
            this.dataColumn42 = new System.Data.DataColumn();
            this.dataColumn43 = new System.Data.DataColumn();
            this.dataTable2 = new System.Data.DataTable();
            this.dataColumn3 = new System.Data.DataColumn();
            this.dataColumn5 = new System.Data.DataColumn();
            this.dataColumn8 = new System.Data.DataColumn();
            this.dataColumn9 = new System.Data.DataColumn();
            this.dataColumn10 = new System.Data.DataColumn();
            this.dataTable3 = new System.Data.DataTable();
            this.dataColumn12 = new System.Data.DataColumn();
            this.dataColumn13 = new System.Data.DataColumn();
            this.dataColumn14 = new System.Data.DataColumn();
            this.dataColumn15 = new System.Data.DataColumn();
            this.dataColumn16 = new System.Data.DataColumn();
            this.dataColumn23 = new System.Data.DataColumn();
            this.dataTable4 = new System.Data.DataTable();
            this.dataTable5 = new System.Data.DataTable();
            this.dataTable6 = new System.Data.DataTable();
            this.dataTable7 = new System.Data.DataTable();
            this.dataColumn37 = new System.Data.DataColumn();
            this.dataTable8 = new System.Data.DataTable();
            this.dataTable9 = new System.Data.DataTable();
            this.dataColumn44 = new System.Data.DataColumn();
            this.dataColumn45 = new System.Data.DataColumn();
            this.dataColumn46 = new System.Data.DataColumn();
            this.dataColumn47 = new System.Data.DataColumn();
            this.dataColumn48 = new System.Data.DataColumn();
            this.dataColumn49 = new System.Data.DataColumn();
            this.dataColumn50 = new System.Data.DataColumn();
            this.dataColumn51 = new System.Data.DataColumn();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.radGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radMultiColumnComboBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radMultiColumnComboBox3)).BeginInit();
            this.SuspendLayout();
            // dataSet1
            this.dataSet1.DataSetName = "NewDataSet";
            this.dataSet1.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTable1,
            this.dataTable2,
            this.dataTable3,
            this.dataTable4,
            this.dataTable5,
            this.dataTable6,
            this.dataTable7,
            this.dataTable8,
            this.dataTable9});
            // dataTable1
            this.dataTable1.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn2,
            this.dataColumn4,
            this.dataColumn6,
            this.dataColumn7,
            this.dataColumn34,
            this.dataColumn35,
            this.dataColumn36,
            this.dataColumn41,
            this.dataColumn42,
            this.dataColumn43});
            this.dataTable1.TableName = "Table1";
            this.dataColumn1.ColumnName = "No";
            this.dataColumn2.ColumnName = "ID";
            this.dataColumn4.ColumnName = "Type";
            this.dataColumn6.ColumnName = "Length";
            this.dataColumn7.ColumnName = "Attrib";
            this.dataColumn34.ColumnName = "Size";
            this.dataColumn35.ColumnName = "Offset";
            this.dataColumn36.ColumnName = "Copy0";
            this.dataColumn41.ColumnName = "Copy1";
            this.dataColumn42.ColumnName = "Check1";
            this.dataColumn43.ColumnName = "Check2";
            // dataTable2
            this.dataTable2.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn3,
            this.dataColumn5,
            this.dataColumn8,
            this.dataColumn9,
            this.dataColumn10});
            this.dataTable2.TableName = "Table2";
            this.dataColumn3.ColumnName = "No";
            this.dataColumn3.DataType = typeof(int);
            this.dataColumn5.ColumnName = "Track";
            this.dataColumn5.DataType = typeof(uint);
            this.dataColumn8.ColumnName = "Head";
            this.dataColumn9.ColumnName = "StartSector";
            this.dataColumn10.ColumnName = "EndSector";
            // dataTable3
            this.dataTable3.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn12,
            this.dataColumn13,
            this.dataColumn14,
            this.dataColumn15,
            this.dataColumn16,
            this.dataColumn23});
            this.dataTable3.TableName = "Table3";
            this.dataColumn12.ColumnName = "No";
            this.dataColumn12.DataType = typeof(int);
            this.dataColumn13.ColumnName = "Track";
            this.dataColumn13.DataType = typeof(uint);
            this.dataColumn14.ColumnName = "Head";
            this.dataColumn15.ColumnName = "StartSector";
            this.dataColumn16.ColumnName = "EndSector";
            this.dataColumn23.ColumnName = "Length";
            this.dataColumn23.DataType = typeof(int);
            // dataTable4
            this.dataTable4.TableName = "Table4";
            // dataTable5
            this.dataTable5.TableName = "Table5";
            // dataTable6
            this.dataTable6.TableName = "Table6";
            // dataTable7
            this.dataTable7.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn37});
            this.dataTable7.TableName = "Table7";
            this.dataColumn37.ColumnName = "LBA";
            this.dataColumn37.DataType = typeof(long);
            // dataTable8
            this.dataTable8.TableName = "Table8";
            // dataTable9
            this.dataTable9.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn44,
            this.dataColumn45,
            this.dataColumn46,
            this.dataColumn47,
            this.dataColumn48,
            this.dataColumn49,
            this.dataColumn50,
            this.dataColumn51});
            this.dataTable9.TableName = "Table9";
            this.dataColumn44.ColumnName = "No";
            this.dataColumn44.DataType = typeof(int);
            this.dataColumn45.ColumnName = "ID";
            this.dataColumn45.DefaultValue = "";
            this.dataColumn46.ColumnName = "Size";
            this.dataColumn46.DefaultValue = "";
            this.dataColumn47.ColumnName = "Version";
            this.dataColumn47.DefaultValue = "";
            this.dataColumn48.ColumnName = "Attrib";
            this.dataColumn48.DefaultValue = "";
            this.dataColumn49.ColumnName = "Type";
            this.dataColumn50.ColumnName = "Zero";
            this.dataColumn50.DataType = typeof(bool);
            this.dataColumn50.DefaultValue = false;
            this.dataColumn51.ColumnName = "Length";
            this.dataColumn51.DataType = typeof(bool);
            this.dataColumn51.DefaultValue = false;
            this.dataTable7.PrimaryKey = new System.Data.DataColumn[] {
            this.dataColumn37};
            // radTitleBar1
            this.radTitleBar1.Controls.Add(this.radButton10);
            this.radTitleBar1.Controls.Add(this.radButton1);
            this.radTitleBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.radTitleBar1.Name = "radTitleBar1";
            this.radTitleBar1.Size = new System.Drawing.Size(1280, 30);
            this.radTitleBar1.Text = "NORVENOR";
            this.radTitleBar1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.RadTitleBar1_MouseDown);
            this.radTitleBar1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.RadTitleBar1_MouseUp);
            this.radTitleBar1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.RadTitleBar1_MouseMove);
            // radButton10
            this.radButton10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.radButton10.Location = new System.Drawing.Point(1150, 2);
            this.radButton10.Name = "radButton10";
            this.radButton10.Size = new System.Drawing.Size(60, 26);
            this.radButton10.Text = "最小化";
            this.radButton10.Click += new System.EventHandler(this.RadButton10_Click);
            // radButton1
            this.radButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.radButton1.Location = new System.Drawing.Point(1214, 2);
            this.radButton1.Name = "radButton1";
            this.radButton1.Size = new System.Drawing.Size(60, 26);
            this.radButton1.Text = "退出";
            this.radButton1.Click += new System.EventHandler(this.RadButton1_Click);
            // radPageView1
            this.radPageView1.Pages.Add(this.radPageViewPage1);
            this.radPageView1.Pages.Add(this.radPageViewPage5);
            this.radPageView1.Pages.Add(this.radPageViewPage2);
            this.radPageView1.Pages.Add(this.radPageViewPage4);
            this.radPageView1.Pages.Add(this.radPageViewPage3);
            this.radPageView1.Pages.Add(this.radPageViewPage6);
            this.radPageView1.Pages.Add(this.radPageViewPage8);
            this.radPageView1.Pages.Add(this.radPageViewPage10);
            this.radPageView1.Pages.Add(this.radPageViewPage14);
            this.radPageView1.Pages.Add(this.radPageViewPage15);
            this.radPageView1.Pages.Add(this.radPageViewPage9);
            this.radPageView1.Pages.Add(this.radPageViewPage7);
            this.radPageView1.Pages.Add(this.radPageViewPage16);
            this.radPageView1.Pages.Add(this.radPageViewPage17);
            this.radPageView1.Pages.Add(this.PST_PageView);
            this.radPageView1.Location = new System.Drawing.Point(4, 34);
            this.radPageView1.Name = "radPageView1";
            this.radPageView1.Size = new System.Drawing.Size(1022, 606);
            // radGroupBox1
            this.radGroupBox1.Controls.Add(this.radLabel77);
            this.radGroupBox1.Controls.Add(this.FrLabel);
            this.radGroupBox1.Controls.Add(this.radLabel78);
            this.radGroupBox1.Controls.Add(this.SCLabel);
            this.radGroupBox1.Controls.Add(this.radLabel79);
            this.radGroupBox1.Controls.Add(this.SNLabel);
            this.radGroupBox1.Controls.Add(this.radLabel80);
            this.radGroupBox1.Controls.Add(this.CLLabel);
            this.radGroupBox1.Controls.Add(this.radLabel81);
            this.radGroupBox1.Controls.Add(this.CHLabel);
            this.radGroupBox1.Controls.Add(this.radLabel82);
            this.radGroupBox1.Controls.Add(this.DHLabel);
            this.radGroupBox1.Controls.Add(this.radLabel83);
            this.radGroupBox1.Controls.Add(this.CmdLabel);
            this.radGroupBox1.Controls.Add(this.radLabel84);
            this.radGroupBox1.Controls.Add(this.RSTATLabel);
            this.radGroupBox1.Controls.Add(this.radLabel85);
            this.radGroupBox1.Controls.Add(this.radLabel60);
            this.radGroupBox1.Controls.Add(this.BSYLabel);
            this.radGroupBox1.Controls.Add(this.radLabel66);
            this.radGroupBox1.Controls.Add(this.DRDYLabel);
            this.radGroupBox1.Controls.Add(this.radLabel68);
            this.radGroupBox1.Controls.Add(this.DRQLabel);
            this.radGroupBox1.Controls.Add(this.radLabel64);
            this.radGroupBox1.Controls.Add(this.ErrLabel);
            this.radGroupBox1.Controls.Add(this.radLabel86);
            this.radGroupBox1.Controls.Add(this.radLabel33);
            this.radGroupBox1.Controls.Add(this.L1);
            this.radGroupBox1.Controls.Add(this.radLabel35);
            this.radGroupBox1.Controls.Add(this.L2);
            this.radGroupBox1.Controls.Add(this.radLabel37);
            this.radGroupBox1.Controls.Add(this.L3);
            this.radGroupBox1.Controls.Add(this.radLabel39);
            this.radGroupBox1.Controls.Add(this.L4);
            this.radGroupBox1.Controls.Add(this.radLabel41);
            this.radGroupBox1.Controls.Add(this.L5);
            this.radGroupBox1.Controls.Add(this.radLabel74);
            this.radGroupBox1.Controls.Add(this.L6);
            this.radGroupBox1.Controls.Add(this.radLabel45);
            this.radGroupBox1.Controls.Add(this.L7);
            this.radGroupBox1.Location = new System.Drawing.Point(1030, 34);
            this.radGroupBox1.Name = "radGroupBox1";
            this.radGroupBox1.Size = new System.Drawing.Size(246, 606);
            this.radGroupBox1.Text = "任务文件寄存器";
            // textBox1
            this.textBox1.Location = new System.Drawing.Point(4, 644);
            this.textBox1.Multiline = true;
            this.textBox1.ReadOnly = true;
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(1190, 152);
            // radButton27
            this.radButton27.Location = new System.Drawing.Point(1200, 644);
            this.radButton27.Name = "radButton27";
            this.radButton27.Size = new System.Drawing.Size(76, 26);
            this.radButton27.Text = "清除日志";
            this.radButton27.Click += new System.EventHandler(this.radButton27_Click);
            // radLabel77
            this.radLabel77.Location = new System.Drawing.Point(10, 26);
            this.radLabel77.Name = "radLabel77";
            this.radLabel77.Size = new System.Drawing.Size(130, 20);
            this.radLabel77.Text = "FR  错误";
            // FrLabel
            this.FrLabel.Location = new System.Drawing.Point(150, 26);
            this.FrLabel.Name = "FrLabel";
            this.FrLabel.Size = new System.Drawing.Size(80, 20);
            this.FrLabel.Text = "--";
            // radLabel78
            this.radLabel78.Location = new System.Drawing.Point(10, 52);
            this.radLabel78.Name = "radLabel78";
            this.radLabel78.Size = new System.Drawing.Size(130, 20);
            this.radLabel78.Text = "SC  扇区数";
            // SCLabel
            this.SCLabel.Location = new System.Drawing.Point(150, 52);
            this.SCLabel.Name = "SCLabel";
            this.SCLabel.Size = new System.Drawing.Size(80, 20);
            this.SCLabel.Text = "--";
            // radLabel79
            this.radLabel79.Location = new System.Drawing.Point(10, 78);
            this.radLabel79.Name = "radLabel79";
            this.radLabel79.Size = new System.Drawing.Size(130, 20);
            this.radLabel79.Text = "SN  扇区号";
            // SNLabel
            this.SNLabel.Location = new System.Drawing.Point(150, 78);
            this.SNLabel.Name = "SNLabel";
            this.SNLabel.Size = new System.Drawing.Size(80, 20);
            this.SNLabel.Text = "--";
            // radLabel80
            this.radLabel80.Location = new System.Drawing.Point(10, 104);
            this.radLabel80.Name = "radLabel80";
            this.radLabel80.Size = new System.Drawing.Size(130, 20);
            this.radLabel80.Text = "CL  柱面低";
            // CLLabel
            this.CLLabel.Location = new System.Drawing.Point(150, 104);
            this.CLLabel.Name = "CLLabel";
            this.CLLabel.Size = new System.Drawing.Size(80, 20);
            this.CLLabel.Text = "--";
            // radLabel81
            this.radLabel81.Location = new System.Drawing.Point(10, 130);
            this.radLabel81.Name = "radLabel81";
            this.radLabel81.Size = new System.Drawing.Size(130, 20);
            this.radLabel81.Text = "CH  柱面高";
            // CHLabel
            this.CHLabel.Location = new System.Drawing.Point(150, 130);
            this.CHLabel.Name = "CHLabel";
            this.CHLabel.Size = new System.Drawing.Size(80, 20);
            this.CHLabel.Text = "--";
            // radLabel82
            this.radLabel82.Location = new System.Drawing.Point(10, 156);
            this.radLabel82.Name = "radLabel82";
            this.radLabel82.Size = new System.Drawing.Size(130, 20);
            this.radLabel82.Text = "DH  驱动器/磁头";
            // DHLabel
            this.DHLabel.Location = new System.Drawing.Point(150, 156);
            this.DHLabel.Name = "DHLabel";
            this.DHLabel.Size = new System.Drawing.Size(80, 20);
            this.DHLabel.Text = "--";
            // radLabel83
            this.radLabel83.Location = new System.Drawing.Point(10, 182);
            this.radLabel83.Name = "radLabel83";
            this.radLabel83.Size = new System.Drawing.Size(130, 20);
            this.radLabel83.Text = "ST  状态";
            // CmdLabel
            this.CmdLabel.Location = new System.Drawing.Point(150, 182);
            this.CmdLabel.Name = "CmdLabel";
            this.CmdLabel.Size = new System.Drawing.Size(80, 20);
            this.CmdLabel.Text = "--";
            // radLabel84
            this.radLabel84.Location = new System.Drawing.Point(10, 208);
            this.radLabel84.Name = "radLabel84";
            this.radLabel84.Size = new System.Drawing.Size(130, 20);
            this.radLabel84.Text = "AS  备用状态";
            // RSTATLabel
            this.RSTATLabel.Location = new System.Drawing.Point(150, 208);
            this.RSTATLabel.Name = "RSTATLabel";
            this.RSTATLabel.Size = new System.Drawing.Size(80, 20);
            this.RSTATLabel.Text = "--";
            // radLabel85
            this.radLabel85.Location = new System.Drawing.Point(10, 240);
            this.radLabel85.Name = "radLabel85";
            this.radLabel85.Size = new System.Drawing.Size(220, 20);
            this.radLabel85.Text = "状态位";
            // radLabel60
            this.radLabel60.Location = new System.Drawing.Point(10, 266);
            this.radLabel60.Name = "radLabel60";
            this.radLabel60.Size = new System.Drawing.Size(55, 20);
            this.radLabel60.Text = "BSY";
            // BSYLabel
            this.BSYLabel.Location = new System.Drawing.Point(70, 266);
            this.BSYLabel.Name = "BSYLabel";
            this.BSYLabel.Size = new System.Drawing.Size(40, 20);
            this.BSYLabel.Text = "-";
            // radLabel66
            this.radLabel66.Location = new System.Drawing.Point(125, 266);
            this.radLabel66.Name = "radLabel66";
            this.radLabel66.Size = new System.Drawing.Size(55, 20);
            this.radLabel66.Text = "DRDY";
            // DRDYLabel
            this.DRDYLabel.Location = new System.Drawing.Point(185, 266);
            this.DRDYLabel.Name = "DRDYLabel";
            this.DRDYLabel.Size = new System.Drawing.Size(40, 20);
            this.DRDYLabel.Text = "-";
            // radLabel68
            this.radLabel68.Location = new System.Drawing.Point(10, 292);
            this.radLabel68.Name = "radLabel68";
            this.radLabel68.Size = new System.Drawing.Size(55, 20);
            this.radLabel68.Text = "DRQ";
            // DRQLabel
            this.DRQLabel.Location = new System.Drawing.Point(70, 292);
            this.DRQLabel.Name = "DRQLabel";
            this.DRQLabel.Size = new System.Drawing.Size(40, 20);
            this.DRQLabel.Text = "-";
            // radLabel64
            this.radLabel64.Location = new System.Drawing.Point(125, 292);
            this.radLabel64.Name = "radLabel64";
            this.radLabel64.Size = new System.Drawing.Size(55, 20);
            this.radLabel64.Text = "ERR";
            // ErrLabel
            this.ErrLabel.Location = new System.Drawing.Point(185, 292);
            this.ErrLabel.Name = "ErrLabel";
            this.ErrLabel.Size = new System.Drawing.Size(40, 20);
            this.ErrLabel.Text = "-";
            // radLabel86
            this.radLabel86.Location = new System.Drawing.Point(10, 324);
            this.radLabel86.Name = "radLabel86";
            this.radLabel86.Size = new System.Drawing.Size(220, 20);
            this.radLabel86.Text = "错误寄存器位";
            // radLabel33
            this.radLabel33.Location = new System.Drawing.Point(10, 350);
            this.radLabel33.Name = "radLabel33";
            this.radLabel33.Size = new System.Drawing.Size(55, 20);
            this.radLabel33.Text = "TONF";
            // L1
            this.L1.Location = new System.Drawing.Point(70, 350);
            this.L1.Name = "L1";
            this.L1.Size = new System.Drawing.Size(40, 20);
            this.L1.Text = "-";
            // radLabel35
            this.radLabel35.Location = new System.Drawing.Point(125, 350);
            this.radLabel35.Name = "radLabel35";
            this.radLabel35.Size = new System.Drawing.Size(55, 20);
            this.radLabel35.Text = "ABRT";
            // L2
            this.L2.Location = new System.Drawing.Point(185, 350);
            this.L2.Name = "L2";
            this.L2.Size = new System.Drawing.Size(40, 20);
            this.L2.Text = "-";
            // radLabel37
            this.radLabel37.Location = new System.Drawing.Point(10, 376);
            this.radLabel37.Name = "radLabel37";
            this.radLabel37.Size = new System.Drawing.Size(55, 20);
            this.radLabel37.Text = "MCR";
            // L3
            this.L3.Location = new System.Drawing.Point(70, 376);
            this.L3.Name = "L3";
            this.L3.Size = new System.Drawing.Size(40, 20);
            this.L3.Text = "-";
            // radLabel39
            this.radLabel39.Location = new System.Drawing.Point(125, 376);
            this.radLabel39.Name = "radLabel39";
            this.radLabel39.Size = new System.Drawing.Size(55, 20);
            this.radLabel39.Text = "IDNF";
            // L4
            this.L4.Location = new System.Drawing.Point(185, 376);
            this.L4.Name = "L4";
            this.L4.Size = new System.Drawing.Size(40, 20);
            this.L4.Text = "-";
            // radLabel41
            this.radLabel41.Location = new System.Drawing.Point(10, 402);
            this.radLabel41.Name = "radLabel41";
            this.radLabel41.Size = new System.Drawing.Size(55, 20);
            this.radLabel41.Text = "MC";
            // L5
            this.L5.Location = new System.Drawing.Point(70, 402);
            this.L5.Name = "L5";
            this.L5.Size = new System.Drawing.Size(40, 20);
            this.L5.Text = "-";
            // radLabel74
            this.radLabel74.Location = new System.Drawing.Point(125, 402);
            this.radLabel74.Name = "radLabel74";
            this.radLabel74.Size = new System.Drawing.Size(55, 20);
            this.radLabel74.Text = "UNC";
            // L6
            this.L6.Location = new System.Drawing.Point(185, 402);
            this.L6.Name = "L6";
            this.L6.Size = new System.Drawing.Size(40, 20);
            this.L6.Text = "-";
            // radLabel45
            this.radLabel45.Location = new System.Drawing.Point(10, 428);
            this.radLabel45.Name = "radLabel45";
            this.radLabel45.Size = new System.Drawing.Size(55, 20);
            this.radLabel45.Text = "BBK";
            // L7
            this.L7.Location = new System.Drawing.Point(70, 428);
            this.L7.Name = "L7";
            this.L7.Size = new System.Drawing.Size(40, 20);
            this.L7.Text = "-";
            // radPageViewPage1
            this.radPageViewPage1.Controls.Add(this.radGridView1);
            this.radPageViewPage1.Controls.Add(this.radPageView9);
            this.radPageViewPage1.Controls.Add(this.radGroupBox82);
            this.radPageViewPage1.Controls.Add(this.radGroupBox81);
            this.radPageViewPage1.Controls.Add(this.radGroupBox7);
            this.radPageViewPage1.Name = "radPageViewPage1";
            this.radPageViewPage1.Text = "模块";
            // radPageViewPage5
            this.radPageViewPage5.Controls.Add(this.radGroupBox11);
            this.radPageViewPage5.Controls.Add(this.radGroupBox12);
            this.radPageViewPage5.Controls.Add(this.radGroupBox13);
            this.radPageViewPage5.Controls.Add(this.radGroupBox14);
            this.radPageViewPage5.Controls.Add(this.radGroupBox15);
            this.radPageViewPage5.Controls.Add(this.radButton39);
            this.radPageViewPage5.Controls.Add(this.radButton38);
            this.radPageViewPage5.Controls.Add(this.radButton40);
            this.radPageViewPage5.Controls.Add(this.radButton32);
            this.radPageViewPage5.Controls.Add(this.radButton33);
            this.radPageViewPage5.Controls.Add(this.radPageView3);
            this.radPageViewPage5.Name = "radPageViewPage5";
            this.radPageViewPage5.Text = "固件磁道";
            // radPageViewPage2
            this.radPageViewPage2.Controls.Add(this.radSplitButton1);
            this.radPageViewPage2.Controls.Add(this.radGridView14);
            this.radPageViewPage2.Controls.Add(this.radButton7);
            this.radPageViewPage2.Controls.Add(this.radButton8);
            this.radPageViewPage2.Name = "radPageViewPage2";
            this.radPageViewPage2.Text = "ARCO";
            // radPageViewPage4
            this.radPageViewPage4.Controls.Add(this.radGroupBox16);
            this.radPageViewPage4.Controls.Add(this.radListView4);
            this.radPageViewPage4.Controls.Add(this.radPageView4);
            this.radPageViewPage4.Controls.Add(this.radTreeView1);
            this.radPageViewPage4.Name = "radPageViewPage4";
            this.radPageViewPage4.Text = "Flash";
            // radPageViewPage3
            this.radPageViewPage3.Controls.Add(this.radGroupBox17);
            this.radPageViewPage3.Controls.Add(this.radGroupBox19);
            this.radPageViewPage3.Controls.Add(this.radGroupBox20);
            this.radPageViewPage3.Controls.Add(this.radGroupBox21);
            this.radPageViewPage3.Controls.Add(this.radGroupBox22);
            this.radPageViewPage3.Controls.Add(this.radGroupBox23);
            this.radPageViewPage3.Name = "radPageViewPage3";
            this.radPageViewPage3.Text = "工具";
            // radPageViewPage6
            this.radPageViewPage6.Controls.Add(this.radGroupBox27);
            this.radPageViewPage6.Controls.Add(this.radGroupBox60);
            this.radPageViewPage6.Controls.Add(this.radGroupBox61);
            this.radPageViewPage6.Name = "radPageViewPage6";
            this.radPageViewPage6.Text = "缺陷表";
            // radPageViewPage8
            this.radPageViewPage8.Controls.Add(this.radGroupBox28);
            this.radPageViewPage8.Controls.Add(this.radGroupBox63);
            this.radPageViewPage8.Controls.Add(this.radGroupBox64);
            this.radPageViewPage8.Name = "radPageViewPage8";
            this.radPageViewPage8.Text = "扇区";
            // radPageViewPage10
            this.radPageViewPage10.Controls.Add(this.radPageView6);
            this.radPageViewPage10.Name = "radPageViewPage10";
            this.radPageViewPage10.Text = "驱动表";
            // radPageViewPage14
            this.radPageViewPage14.Controls.Add(this.radGroupBox35);
            this.radPageViewPage14.Controls.Add(this.radListView9);
            this.radPageViewPage14.Controls.Add(this.radTextBox14);
            this.radPageViewPage14.Controls.Add(this.radGroupBox36);
            this.radPageViewPage14.Controls.Add(this.radGroupBox93);
            this.radPageViewPage14.Name = "radPageViewPage14";
            this.radPageViewPage14.Text = "SMART";
            // radPageViewPage15
            this.radPageViewPage15.Controls.Add(this.radGroupBox33);
            this.radPageViewPage15.Controls.Add(this.radGroupBox34);
            this.radPageViewPage15.Controls.Add(this.radGroupBox39);
            this.radPageViewPage15.Controls.Add(this.radGroupBox38);
            this.radPageViewPage15.Controls.Add(this.hexEdit3);
            this.radPageViewPage15.Name = "radPageViewPage15";
            this.radPageViewPage15.Text = "内存";
            // radPageViewPage9
            this.radPageViewPage9.Controls.Add(this.radGroupBox101);
            this.radPageViewPage9.Controls.Add(this.radGroupBox99);
            this.radPageViewPage9.Controls.Add(this.radGroupBox103);
            this.radPageViewPage9.Controls.Add(this.radGroupBox104);
            this.radPageViewPage9.Name = "radPageViewPage9";
            this.radPageViewPage9.Text = "扫描";
            // radPageViewPage7
            this.radPageViewPage7.Controls.Add(this.radSplitButton3);
            this.radPageViewPage7.Name = "radPageViewPage7";
            this.radPageViewPage7.Text = "日志";
            // radPageViewPage16
            this.radPageViewPage16.Controls.Add(this.radButton2);
            this.radPageViewPage16.Controls.Add(this.radButton67);
            this.radPageViewPage16.Controls.Add(this.radButton68);
            this.radPageViewPage16.Controls.Add(this.radButton69);
            this.radPageViewPage16.Controls.Add(this.radLabel1);
            this.radPageViewPage16.Controls.Add(this.radMultiColumnComboBox3);
            this.radPageViewPage16.Controls.Add(this.radListView11);
            this.radPageViewPage16.Controls.Add(this.hexEdit1);
            this.radPageViewPage16.Name = "radPageViewPage16";
            this.radPageViewPage16.Text = "固件映像";
            // radPageViewPage17
            this.radPageViewPage17.Controls.Add(this.radLabel407);
            this.radPageViewPage17.Controls.Add(this.radTextBox12);
            this.radPageViewPage17.Controls.Add(this.radButton93);
            this.radPageViewPage17.Controls.Add(this.radLabel408);
            this.radPageViewPage17.Controls.Add(this.radTextBox13);
            this.radPageViewPage17.Controls.Add(this.radButton94);
            this.radPageViewPage17.Controls.Add(this.radButton90);
            this.radPageViewPage17.Controls.Add(this.radButton91);
            this.radPageViewPage17.Controls.Add(this.radButton92);
            this.radPageViewPage17.Controls.Add(this.radButton95);
            this.radPageViewPage17.Controls.Add(this.radButton96);
            this.radPageViewPage17.Controls.Add(this.radGridView3);
            this.radPageViewPage17.Name = "radPageViewPage17";
            this.radPageViewPage17.Text = "固件模板";
            // PST_PageView
            this.PST_PageView.Controls.Add(this.radGroupBox18);
            this.PST_PageView.Name = "PST_PageView";
            this.PST_PageView.Text = "PST 状态";
            // radGridView1
            this.radGridView1.MasterTemplate.AllowAddNewRow = false;
            this.radGridView1.EnableFiltering = true;
            this.radGridView1.DataSource = this.dataTable1;
            this.radGridView1.Location = new System.Drawing.Point(6, 6);
            this.radGridView1.Name = "radGridView1";
            this.radGridView1.Size = new System.Drawing.Size(560, 250);
            this.radGridView1.Initialized += new System.EventHandler(this.radGridView1_Initialized);
            this.radGridView1.ToolTipTextNeeded += new Telerik.WinControls.ToolTipTextNeededEventHandler(this.radGridView1_ToolTipTextNeeded);
            // radPageView9
            this.radPageView9.Location = new System.Drawing.Point(6, 262);
            this.radPageView9.Name = "radPageView9";
            this.radPageView9.Size = new System.Drawing.Size(560, 312);
            this.radPageView9.NewPageRequested += new System.EventHandler(this.radPageView9_NewPageRequested);
            // radGroupBox82
            this.radGroupBox82.Controls.Add(this.radLabel87);
            this.radGroupBox82.Controls.Add(this.radTextBox212);
            this.radGroupBox82.Controls.Add(this.radLabel88);
            this.radGroupBox82.Controls.Add(this.radTextBox213);
            this.radGroupBox82.Controls.Add(this.radLabel89);
            this.radGroupBox82.Controls.Add(this.radTextBox214);
            this.radGroupBox82.Controls.Add(this.radButton17);
            this.radGroupBox82.Controls.Add(this.radButton31);
            this.radGroupBox82.Controls.Add(this.radButton34);
            this.radGroupBox82.Controls.Add(this.radButton20);
            this.radGroupBox82.Controls.Add(this.radButton23);
            this.radGroupBox82.Controls.Add(this.radButton24);
            this.radGroupBox82.Controls.Add(this.radSplitButton4);
            this.radGroupBox82.Location = new System.Drawing.Point(574, 4);
            this.radGroupBox82.Name = "radGroupBox82";
            this.radGroupBox82.Size = new System.Drawing.Size(436, 122);
            this.radGroupBox82.Text = "模块";
            // radLabel87
            this.radLabel87.Location = new System.Drawing.Point(10, 26);
            this.radLabel87.Name = "radLabel87";
            this.radLabel87.Size = new System.Drawing.Size(30, 20);
            this.radLabel87.Text = "ID";
            // radTextBox212
            this.radTextBox212.Location = new System.Drawing.Point(42, 24);
            this.radTextBox212.Name = "radTextBox212";
            this.radTextBox212.Size = new System.Drawing.Size(90, 22);
            this.radTextBox212.KeyUp += new System.Windows.Forms.KeyEventHandler(this.radTextBox212_KeyUp);
            // radLabel88
            this.radLabel88.Location = new System.Drawing.Point(142, 26);
            this.radLabel88.Name = "radLabel88";
            this.radLabel88.Size = new System.Drawing.Size(40, 20);
            this.radLabel88.Text = "属性";
            // radTextBox213
            this.radTextBox213.Location = new System.Drawing.Point(184, 24);
            this.radTextBox213.Name = "radTextBox213";
            this.radTextBox213.Size = new System.Drawing.Size(70, 22);
            // radLabel89
            this.radLabel89.Location = new System.Drawing.Point(264, 26);
            this.radLabel89.Name = "radLabel89";
            this.radLabel89.Size = new System.Drawing.Size(50, 20);
            this.radLabel89.Text = "扇区数";
            // radTextBox214
            this.radTextBox214.Location = new System.Drawing.Point(316, 24);
            this.radTextBox214.Name = "radTextBox214";
            this.radTextBox214.Size = new System.Drawing.Size(80, 22);
            // radButton17
            this.radButton17.Location = new System.Drawing.Point(10, 56);
            this.radButton17.Name = "radButton17";
            this.radButton17.Size = new System.Drawing.Size(100, 26);
            this.radButton17.Text = "读取模块";
            this.radButton17.Click += new System.EventHandler(this.radButton17_Click_1);
            // radButton31
            this.radButton31.Location = new System.Drawing.Point(116, 56);
            this.radButton31.Name = "radButton31";
            this.radButton31.Size = new System.Drawing.Size(100, 26);
            this.radButton31.Text = "写入模块";
            this.radButton31.Click += new System.EventHandler(this.radButton31_Click);
            // radButton34
            this.radButton34.Location = new System.Drawing.Point(222, 56);
            this.radButton34.Name = "radButton34";
            this.radButton34.Size = new System.Drawing.Size(100, 26);
            this.radButton34.Text = "重算校验和";
            this.radButton34.Click += new System.EventHandler(this.radButton34_Click);
            // radButton20
            this.radButton20.Location = new System.Drawing.Point(328, 56);
            this.radButton20.Name = "radButton20";
            this.radButton20.Size = new System.Drawing.Size(100, 26);
            this.radButton20.Text = "清空模块";
            this.radButton20.Click += new System.EventHandler(this.radButton20_Click);
            // radButton23
            this.radButton23.Location = new System.Drawing.Point(10, 88);
            this.radButton23.Name = "radButton23";
            this.radButton23.Size = new System.Drawing.Size(100, 26);
            this.radButton23.Text = "创建模块";
            this.radButton23.Click += new System.EventHandler(this.radButton23_Click);
            // radButton24
            this.radButton24.Location = new System.Drawing.Point(116, 88);
            this.radButton24.Name = "radButton24";
            this.radButton24.Size = new System.Drawing.Size(100, 26);
            this.radButton24.Text = "删除模块";
            this.radButton24.Click += new System.EventHandler(this.radButton24_Click);
            // radSplitButton4
            this.radSplitButton4.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radMenuButtonItem12,
            this.radMenuButtonItem13,
            this.radMenuButtonItem10});
            this.radSplitButton4.Location = new System.Drawing.Point(222, 88);
            this.radSplitButton4.Name = "radSplitButton4";
            this.radSplitButton4.Size = new System.Drawing.Size(150, 26);
            this.radSplitButton4.Text = "模块工具";
            // radMenuButtonItem12
            this.radMenuButtonItem12.Name = "radMenuButtonItem12";
            this.radMenuButtonItem12.Text = "读写全部模块";
            this.radMenuButtonItem12.Click += new System.EventHandler(this.ReadWriteModule_Click);
            // radMenuButtonItem13
            this.radMenuButtonItem13.Name = "radMenuButtonItem13";
            this.radMenuButtonItem13.Text = "修复模块";
            this.radMenuButtonItem13.Click += new System.EventHandler(this.RepairModule_Click);
            // radMenuButtonItem10
            this.radMenuButtonItem10.Name = "radMenuButtonItem10";
            this.radMenuButtonItem10.Text = "模块类型置1";
            this.radMenuButtonItem10.Click += new System.EventHandler(this.radMenuButtonItem10_Click);
            // radGroupBox81
            this.radGroupBox81.Controls.Add(this.radButton29);
            this.radGroupBox81.Controls.Add(this.radCheckBox8);
            this.radGroupBox81.Controls.Add(this.radButton30);
            this.radGroupBox81.Location = new System.Drawing.Point(574, 130);
            this.radGroupBox81.Name = "radGroupBox81";
            this.radGroupBox81.Size = new System.Drawing.Size(436, 60);
            this.radGroupBox81.Text = "模块目录";
            // radButton29
            this.radButton29.Location = new System.Drawing.Point(10, 24);
            this.radButton29.Name = "radButton29";
            this.radButton29.Size = new System.Drawing.Size(120, 26);
            this.radButton29.Text = "读取模块目录";
            this.radButton29.Click += new System.EventHandler(this.radButton29_Click);
            // radCheckBox8
            this.radCheckBox8.Location = new System.Drawing.Point(140, 28);
            this.radCheckBox8.Name = "radCheckBox8";
            this.radCheckBox8.Size = new System.Drawing.Size(100, 20);
            this.radCheckBox8.Text = "文件检查";
            // radButton30
            this.radButton30.Location = new System.Drawing.Point(250, 24);
            this.radButton30.Name = "radButton30";
            this.radButton30.Size = new System.Drawing.Size(140, 26);
            this.radButton30.Text = "打开0x1文件";
            this.radButton30.Click += new System.EventHandler(this.radButton30_Click);
            // radGroupBox7
            this.radGroupBox7.Controls.Add(this.radRadioButton1);
            this.radGroupBox7.Controls.Add(this.radRadioButton2);
            this.radGroupBox7.Controls.Add(this.radRadioButton3);
            this.radGroupBox7.Controls.Add(this.radCheckBox9);
            this.radGroupBox7.Controls.Add(this.radGroupBox9);
            this.radGroupBox7.Controls.Add(this.radButton25);
            this.radGroupBox7.Controls.Add(this.radButton26);
            this.radGroupBox7.Controls.Add(this.radButton18);
            this.radGroupBox7.Location = new System.Drawing.Point(574, 194);
            this.radGroupBox7.Name = "radGroupBox7";
            this.radGroupBox7.Size = new System.Drawing.Size(436, 190);
            this.radGroupBox7.Text = "固件备份/恢复";
            // radRadioButton1
            this.radRadioButton1.Location = new System.Drawing.Point(10, 24);
            this.radRadioButton1.Checked = true;
            this.radRadioButton1.Name = "radRadioButton1";
            this.radRadioButton1.Size = new System.Drawing.Size(90, 20);
            this.radRadioButton1.Text = "全部";
            // radRadioButton2
            this.radRadioButton2.Location = new System.Drawing.Point(110, 24);
            this.radRadioButton2.Name = "radRadioButton2";
            this.radRadioButton2.Size = new System.Drawing.Size(90, 20);
            this.radRadioButton2.Text = "副本1";
            // radRadioButton3
            this.radRadioButton3.Location = new System.Drawing.Point(210, 24);
            this.radRadioButton3.Name = "radRadioButton3";
            this.radRadioButton3.Size = new System.Drawing.Size(90, 20);
            this.radRadioButton3.Text = "副本2";
            // radCheckBox9
            this.radCheckBox9.Location = new System.Drawing.Point(10, 50);
            this.radCheckBox9.Name = "radCheckBox9";
            this.radCheckBox9.Size = new System.Drawing.Size(220, 20);
            this.radCheckBox9.Text = "使用硬盘的模块列表";
            this.radCheckBox9.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radCheckBox9_ToggleStateChanged);
            // radGroupBox9
            this.radGroupBox9.Controls.Add(this.radRadioButton4);
            this.radGroupBox9.Controls.Add(this.radRadioButton5);
            this.radGroupBox9.Location = new System.Drawing.Point(10, 74);
            this.radGroupBox9.Name = "radGroupBox9";
            this.radGroupBox9.Size = new System.Drawing.Size(416, 50);
            this.radGroupBox9.Text = "模块列表";
            // radRadioButton4
            this.radRadioButton4.Location = new System.Drawing.Point(10, 22);
            this.radRadioButton4.Checked = true;
            this.radRadioButton4.Name = "radRadioButton4";
            this.radRadioButton4.Size = new System.Drawing.Size(150, 20);
            this.radRadioButton4.Text = "KeyModule.xml";
            // radRadioButton5
            this.radRadioButton5.Location = new System.Drawing.Point(170, 22);
            this.radRadioButton5.Name = "radRadioButton5";
            this.radRadioButton5.Size = new System.Drawing.Size(150, 20);
            this.radRadioButton5.Text = "表格筛选结果";
            // radButton25
            this.radButton25.Location = new System.Drawing.Point(10, 146);
            this.radButton25.Name = "radButton25";
            this.radButton25.Size = new System.Drawing.Size(120, 26);
            this.radButton25.Text = "备份固件";
            this.radButton25.Click += new System.EventHandler(this.radMenuButtonItem15_Click);
            // radButton26
            this.radButton26.Location = new System.Drawing.Point(136, 146);
            this.radButton26.Name = "radButton26";
            this.radButton26.Size = new System.Drawing.Size(120, 26);
            this.radButton26.Text = "恢复固件";
            this.radButton26.Click += new System.EventHandler(this.radButton26_Click);
            // radButton18
            this.radButton18.Location = new System.Drawing.Point(262, 146);
            this.radButton18.Name = "radButton18";
            this.radButton18.Size = new System.Drawing.Size(120, 26);
            this.radButton18.Text = "恢复0x1";
            this.radButton18.Click += new System.EventHandler(this.radButton18_Click);
            // radGroupBox11
            this.radGroupBox11.Controls.Add(this.radRadioButton6);
            this.radGroupBox11.Controls.Add(this.radRadioButton7);
            this.radGroupBox11.Controls.Add(this.radButton35);
            this.radGroupBox11.Controls.Add(this.radListView5);
            this.radGroupBox11.Location = new System.Drawing.Point(6, 4);
            this.radGroupBox11.Name = "radGroupBox11";
            this.radGroupBox11.Size = new System.Drawing.Size(300, 330);
            this.radGroupBox11.Text = "保留磁道";
            // radRadioButton6
            this.radRadioButton6.Location = new System.Drawing.Point(10, 24);
            this.radRadioButton6.Checked = true;
            this.radRadioButton6.Name = "radRadioButton6";
            this.radRadioButton6.Size = new System.Drawing.Size(70, 20);
            this.radRadioButton6.Text = "磁头0";
            // radRadioButton7
            this.radRadioButton7.Location = new System.Drawing.Point(84, 24);
            this.radRadioButton7.Name = "radRadioButton7";
            this.radRadioButton7.Size = new System.Drawing.Size(70, 20);
            this.radRadioButton7.Text = "磁头1";
            // radButton35
            this.radButton35.Location = new System.Drawing.Point(170, 20);
            this.radButton35.Name = "radButton35";
            this.radButton35.Size = new System.Drawing.Size(120, 26);
            this.radButton35.Text = "读取保留磁道";
            this.radButton35.Click += new System.EventHandler(this.radButton35_Click);
            // radListView5
            this.radListView5.Columns.AddRange(new Telerik.WinControls.UI.ListViewDetailColumn[] {
            new Telerik.WinControls.UI.ListViewDetailColumn("Column 0", "序号"),
            new Telerik.WinControls.UI.ListViewDetailColumn("Column 1", "磁道")});
            this.radListView5.Columns[0].Width = 60F;
            this.radListView5.Columns[1].Width = 180F;
            this.radListView5.CheckBoxes = true;
            this.radListView5.ViewType = Telerik.WinControls.UI.ListViewType.DetailsView;
            this.radListView5.Location = new System.Drawing.Point(10, 52);
            this.radListView5.Name = "radListView5";
            this.radListView5.Size = new System.Drawing.Size(280, 268);
            this.radListView5.ItemMouseDoubleClick += new Telerik.WinControls.UI.ListViewItemEventHandler(this.radListView5_ItemMouseDoubleClick);
            this.radListView5.ItemCheckedChanged += new Telerik.WinControls.UI.ListViewItemEventHandler(this.radListView5_ItemCheckedChanged);
            // radGroupBox12
            this.radGroupBox12.Controls.Add(this.radListView7);
            this.radGroupBox12.Controls.Add(this.radTextBox38);
            this.radGroupBox12.Location = new System.Drawing.Point(6, 338);
            this.radGroupBox12.Name = "radGroupBox12";
            this.radGroupBox12.Size = new System.Drawing.Size(300, 236);
            this.radGroupBox12.Text = "磁道中的模块";
            // radListView7
            this.radListView7.Columns.AddRange(new Telerik.WinControls.UI.ListViewDetailColumn[] {
            new Telerik.WinControls.UI.ListViewDetailColumn("Column 0", "偏移"),
            new Telerik.WinControls.UI.ListViewDetailColumn("Column 1", "模块ID")});
            this.radListView7.Columns[0].Width = 100F;
            this.radListView7.Columns[1].Width = 140F;
            this.radListView7.ViewType = Telerik.WinControls.UI.ListViewType.DetailsView;
            this.radListView7.Location = new System.Drawing.Point(10, 22);
            this.radListView7.Name = "radListView7";
            this.radListView7.Size = new System.Drawing.Size(280, 174);
            this.radListView7.ItemMouseDoubleClick += new Telerik.WinControls.UI.ListViewItemEventHandler(this.radListView7_ItemMouseDoubleClick);
            // radTextBox38
            this.radTextBox38.Location = new System.Drawing.Point(10, 202);
            this.radTextBox38.Name = "radTextBox38";
            this.radTextBox38.Size = new System.Drawing.Size(280, 22);
            // radGroupBox13
            this.radGroupBox13.Controls.Add(this.radLabel90);
            this.radGroupBox13.Controls.Add(this.radTextBox1);
            this.radGroupBox13.Controls.Add(this.radLabel91);
            this.radGroupBox13.Controls.Add(this.radTextBox7);
            this.radGroupBox13.Controls.Add(this.radLabel92);
            this.radGroupBox13.Controls.Add(this.radTextBox5);
            this.radGroupBox13.Controls.Add(this.radLabel71);
            this.radGroupBox13.Controls.Add(this.radTextBox6);
            this.radGroupBox13.Controls.Add(this.radButton36);
            this.radGroupBox13.Controls.Add(this.radButton37);
            this.radGroupBox13.Location = new System.Drawing.Point(312, 4);
            this.radGroupBox13.Name = "radGroupBox13";
            this.radGroupBox13.Size = new System.Drawing.Size(698, 60);
            this.radGroupBox13.Text = "CHS 读写";
            // radLabel90
            this.radLabel90.Location = new System.Drawing.Point(10, 26);
            this.radLabel90.Name = "radLabel90";
            this.radLabel90.Size = new System.Drawing.Size(40, 20);
            this.radLabel90.Text = "柱面";
            // radTextBox1
            this.radTextBox1.Location = new System.Drawing.Point(52, 24);
            this.radTextBox1.Name = "radTextBox1";
            this.radTextBox1.Size = new System.Drawing.Size(80, 22);
            // radLabel91
            this.radLabel91.Location = new System.Drawing.Point(142, 26);
            this.radLabel91.Name = "radLabel91";
            this.radLabel91.Size = new System.Drawing.Size(40, 20);
            this.radLabel91.Text = "磁头";
            // radTextBox7
            this.radTextBox7.Location = new System.Drawing.Point(184, 24);
            this.radTextBox7.Name = "radTextBox7";
            this.radTextBox7.Size = new System.Drawing.Size(50, 22);
            // radLabel92
            this.radLabel92.Location = new System.Drawing.Point(244, 26);
            this.radLabel92.Name = "radLabel92";
            this.radLabel92.Size = new System.Drawing.Size(40, 20);
            this.radLabel92.Text = "扇区";
            // radTextBox5
            this.radTextBox5.Location = new System.Drawing.Point(286, 24);
            this.radTextBox5.Name = "radTextBox5";
            this.radTextBox5.Size = new System.Drawing.Size(50, 22);
            // radLabel71
            this.radLabel71.Location = new System.Drawing.Point(346, 26);
            this.radLabel71.Name = "radLabel71";
            this.radLabel71.Size = new System.Drawing.Size(40, 20);
            this.radLabel71.Text = "数量";
            // radTextBox6
            this.radTextBox6.Location = new System.Drawing.Point(388, 24);
            this.radTextBox6.Name = "radTextBox6";
            this.radTextBox6.Size = new System.Drawing.Size(60, 22);
            // radButton36
            this.radButton36.Location = new System.Drawing.Point(460, 22);
            this.radButton36.Name = "radButton36";
            this.radButton36.Size = new System.Drawing.Size(100, 26);
            this.radButton36.Text = "读取CHS";
            this.radButton36.Click += new System.EventHandler(this.radButton36_Click);
            // radButton37
            this.radButton37.Location = new System.Drawing.Point(566, 22);
            this.radButton37.Name = "radButton37";
            this.radButton37.Size = new System.Drawing.Size(100, 26);
            this.radButton37.Text = "写入CHS";
            this.radButton37.Click += new System.EventHandler(this.radButton37_Click);
            // radGroupBox14
            this.radGroupBox14.Controls.Add(this.radRadioButton10);
            this.radGroupBox14.Controls.Add(this.radRadioButton11);
            this.radGroupBox14.Controls.Add(this.radRadioButton12);
            this.radGroupBox14.Location = new System.Drawing.Point(312, 68);
            this.radGroupBox14.Name = "radGroupBox14";
            this.radGroupBox14.Size = new System.Drawing.Size(340, 56);
            this.radGroupBox14.Text = "磁道备份的磁头";
            // radRadioButton10
            this.radRadioButton10.Location = new System.Drawing.Point(10, 24);
            this.radRadioButton10.Checked = true;
            this.radRadioButton10.Name = "radRadioButton10";
            this.radRadioButton10.Size = new System.Drawing.Size(100, 20);
            this.radRadioButton10.Text = "双磁头";
            // radRadioButton11
            this.radRadioButton11.Location = new System.Drawing.Point(120, 24);
            this.radRadioButton11.Name = "radRadioButton11";
            this.radRadioButton11.Size = new System.Drawing.Size(100, 20);
            this.radRadioButton11.Text = "磁头0";
            // radRadioButton12
            this.radRadioButton12.Location = new System.Drawing.Point(230, 24);
            this.radRadioButton12.Name = "radRadioButton12";
            this.radRadioButton12.Size = new System.Drawing.Size(100, 20);
            this.radRadioButton12.Text = "磁头1";
            // radGroupBox15
            this.radGroupBox15.Controls.Add(this.radRadioButton8);
            this.radGroupBox15.Controls.Add(this.radRadioButton9);
            this.radGroupBox15.Location = new System.Drawing.Point(658, 68);
            this.radGroupBox15.Name = "radGroupBox15";
            this.radGroupBox15.Size = new System.Drawing.Size(352, 56);
            this.radGroupBox15.Text = "磁道";
            // radRadioButton8
            this.radRadioButton8.Location = new System.Drawing.Point(10, 24);
            this.radRadioButton8.Checked = true;
            this.radRadioButton8.Name = "radRadioButton8";
            this.radRadioButton8.Size = new System.Drawing.Size(150, 20);
            this.radRadioButton8.Text = "全部保留磁道";
            // radRadioButton9
            this.radRadioButton9.Location = new System.Drawing.Point(170, 24);
            this.radRadioButton9.Name = "radRadioButton9";
            this.radRadioButton9.Size = new System.Drawing.Size(150, 20);
            this.radRadioButton9.Text = "勾选的磁道";
            // radButton39
            this.radButton39.Location = new System.Drawing.Point(312, 130);
            this.radButton39.Name = "radButton39";
            this.radButton39.Size = new System.Drawing.Size(100, 26);
            this.radButton39.Text = "备份磁道";
            this.radButton39.Click += new System.EventHandler(this.radButton39_Click);
            // radButton38
            this.radButton38.Location = new System.Drawing.Point(418, 130);
            this.radButton38.Name = "radButton38";
            this.radButton38.Size = new System.Drawing.Size(100, 26);
            this.radButton38.Text = "恢复磁道";
            this.radButton38.Click += new System.EventHandler(this.radButton38_Click);
            // radButton40
            this.radButton40.Location = new System.Drawing.Point(524, 130);
            this.radButton40.Name = "radButton40";
            this.radButton40.Size = new System.Drawing.Size(100, 26);
            this.radButton40.Text = "磁道清零";
            this.radButton40.Click += new System.EventHandler(this.radButton40_Click);
            // radButton32
            this.radButton32.Location = new System.Drawing.Point(640, 130);
            this.radButton32.Name = "radButton32";
            this.radButton32.Size = new System.Drawing.Size(180, 26);
            this.radButton32.Text = "加载0x11到SRAM";
            this.radButton32.Click += new System.EventHandler(this.radButton32_Click);
            // radButton33
            this.radButton33.Location = new System.Drawing.Point(826, 130);
            this.radButton33.Name = "radButton33";
            this.radButton33.Size = new System.Drawing.Size(180, 26);
            this.radButton33.Text = "格式化固件区";
            this.radButton33.Click += new System.EventHandler(this.radButton33_Click);
            // radPageView3
            this.radPageView3.Location = new System.Drawing.Point(312, 162);
            this.radPageView3.Name = "radPageView3";
            this.radPageView3.Size = new System.Drawing.Size(698, 412);
            // radSplitButton1
            this.radSplitButton1.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radMenuButtonItem7});
            this.radSplitButton1.Location = new System.Drawing.Point(6, 6);
            this.radSplitButton1.Name = "radSplitButton1";
            this.radSplitButton1.Size = new System.Drawing.Size(160, 26);
            this.radSplitButton1.Text = "添加条目";
            // radMenuButtonItem7
            this.radMenuButtonItem7.Name = "radMenuButtonItem7";
            this.radMenuButtonItem7.Text = "C4 条目";
            this.radMenuButtonItem7.Click += new System.EventHandler(this.radMenuButtonItem7_Click);
            // radButton7
            this.radButton7.Location = new System.Drawing.Point(172, 6);
            this.radButton7.Name = "radButton7";
            this.radButton7.Size = new System.Drawing.Size(160, 26);
            this.radButton7.Text = "运行 (主机文件)";
            this.radButton7.Click += new System.EventHandler(this.radButton7_Click);
            // radButton8
            this.radButton8.Location = new System.Drawing.Point(338, 6);
            this.radButton8.Name = "radButton8";
            this.radButton8.Size = new System.Drawing.Size(160, 26);
            this.radButton8.Text = "运行 (硬盘模块)";
            this.radButton8.Click += new System.EventHandler(this.radButton8_Click);
            // radGridView14
            this.radGridView14.MasterTemplate.AllowAddNewRow = false;
            gridViewTextBoxColumn1.HeaderText = "序号";
            gridViewTextBoxColumn1.Name = "序号";
            gridViewTextBoxColumn1.Width = 60;
            gridViewTextBoxColumn2.HeaderText = "文件ID";
            gridViewTextBoxColumn2.Name = "文件ID";
            gridViewTextBoxColumn2.Width = 60;
            gridViewTextBoxColumn3.HeaderText = "命令";
            gridViewTextBoxColumn3.Name = "命令";
            gridViewTextBoxColumn3.Width = 60;
            gridViewTextBoxColumn4.HeaderText = "参数2";
            gridViewTextBoxColumn4.Name = "参数2";
            gridViewTextBoxColumn4.Width = 60;
            gridViewTextBoxColumn5.HeaderText = "参数3";
            gridViewTextBoxColumn5.Name = "参数3";
            gridViewTextBoxColumn5.Width = 60;
            gridViewTextBoxColumn6.HeaderText = "参数4";
            gridViewTextBoxColumn6.Name = "参数4";
            gridViewTextBoxColumn6.Width = 60;
            gridViewTextBoxColumn7.HeaderText = "参数5";
            gridViewTextBoxColumn7.Name = "参数5";
            gridViewTextBoxColumn7.Width = 60;
            gridViewTextBoxColumn8.HeaderText = "DCM";
            gridViewTextBoxColumn8.Name = "DCM";
            gridViewTextBoxColumn8.Width = 60;
            this.radGridView14.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewTextBoxColumn1,
            gridViewTextBoxColumn2,
            gridViewTextBoxColumn3,
            gridViewTextBoxColumn4,
            gridViewTextBoxColumn5,
            gridViewTextBoxColumn6,
            gridViewTextBoxColumn7,
            gridViewTextBoxColumn8});
            this.radGridView14.Location = new System.Drawing.Point(6, 38);
            this.radGridView14.Name = "radGridView14";
            this.radGridView14.Size = new System.Drawing.Size(1004, 536);
            // radGroupBox16
            this.radGroupBox16.Controls.Add(this.radButton41);
            this.radGroupBox16.Controls.Add(this.radButton132);
            this.radGroupBox16.Controls.Add(this.radButton134);
            this.radGroupBox16.Controls.Add(this.radButton135);
            this.radGroupBox16.Controls.Add(this.radButton148);
            this.radGroupBox16.Location = new System.Drawing.Point(6, 4);
            this.radGroupBox16.Name = "radGroupBox16";
            this.radGroupBox16.Size = new System.Drawing.Size(1004, 56);
            this.radGroupBox16.Text = "Flash";
            // radButton41
            this.radButton41.Location = new System.Drawing.Point(10, 22);
            this.radButton41.Name = "radButton41";
            this.radButton41.Size = new System.Drawing.Size(130, 26);
            this.radButton41.Text = "读取Flash";
            this.radButton41.Click += new System.EventHandler(this.radButton41_Click);
            // radButton132
            this.radButton132.Location = new System.Drawing.Point(146, 22);
            this.radButton132.Name = "radButton132";
            this.radButton132.Size = new System.Drawing.Size(130, 26);
            this.radButton132.Text = "擦除Flash";
            this.radButton132.Click += new System.EventHandler(this.radButton132_Click);
            // radButton134
            this.radButton134.Location = new System.Drawing.Point(282, 22);
            this.radButton134.Name = "radButton134";
            this.radButton134.Size = new System.Drawing.Size(130, 26);
            this.radButton134.Text = "写入Rom.bin";
            this.radButton134.Click += new System.EventHandler(this.radButton134_Click);
            // radButton135
            this.radButton135.Location = new System.Drawing.Point(418, 22);
            this.radButton135.Name = "radButton135";
            this.radButton135.Size = new System.Drawing.Size(130, 26);
            this.radButton135.Text = "备份Flash";
            this.radButton135.Click += new System.EventHandler(this.radButton135_Click);
            // radButton148
            this.radButton148.Location = new System.Drawing.Point(554, 22);
            this.radButton148.Name = "radButton148";
            this.radButton148.Size = new System.Drawing.Size(130, 26);
            this.radButton148.Text = "生成NewRom.bin";
            this.radButton148.Click += new System.EventHandler(this.radButton148_Click);
            // radListView4
            this.radListView4.Columns.AddRange(new Telerik.WinControls.UI.ListViewDetailColumn[] {
            new Telerik.WinControls.UI.ListViewDetailColumn("Column 0", "ID"),
            new Telerik.WinControls.UI.ListViewDetailColumn("Column 1", "长度"),
            new Telerik.WinControls.UI.ListViewDetailColumn("Column 2", "大小"),
            new Telerik.WinControls.UI.ListViewDetailColumn("Column 3", "偏移")});
            this.radListView4.Columns[0].Width = 60F;
            this.radListView4.Columns[1].Width = 70F;
            this.radListView4.Columns[2].Width = 70F;
            this.radListView4.Columns[3].Width = 80F;
            this.radListView4.ViewType = Telerik.WinControls.UI.ListViewType.DetailsView;
            this.radListView4.Location = new System.Drawing.Point(6, 66);
            this.radListView4.Name = "radListView4";
            this.radListView4.Size = new System.Drawing.Size(300, 508);
            // radPageView4
            this.radPageView4.Location = new System.Drawing.Point(312, 66);
            this.radPageView4.Name = "radPageView4";
            this.radPageView4.Size = new System.Drawing.Size(698, 350);
            // radTreeView1
            this.radTreeView1.Location = new System.Drawing.Point(312, 422);
            this.radTreeView1.Name = "radTreeView1";
            this.radTreeView1.Size = new System.Drawing.Size(698, 152);
            // radGroupBox17
            this.radGroupBox17.Controls.Add(this.radButton42);
            this.radGroupBox17.Controls.Add(this.radButton43);
            this.radGroupBox17.Controls.Add(this.radButton46);
            this.radGroupBox17.Controls.Add(this.radButton44);
            this.radGroupBox17.Controls.Add(this.radButton45);
            this.radGroupBox17.Location = new System.Drawing.Point(6, 4);
            this.radGroupBox17.Name = "radGroupBox17";
            this.radGroupBox17.Size = new System.Drawing.Size(330, 90);
            this.radGroupBox17.Text = "伺服 / VSC";
            // radButton42
            this.radButton42.Location = new System.Drawing.Point(10, 24);
            this.radButton42.Name = "radButton42";
            this.radButton42.Size = new System.Drawing.Size(100, 26);
            this.radButton42.Text = "伺服关闭";
            this.radButton42.Click += new System.EventHandler(this.radButton42_Click);
            // radButton43
            this.radButton43.Location = new System.Drawing.Point(116, 24);
            this.radButton43.Name = "radButton43";
            this.radButton43.Size = new System.Drawing.Size(100, 26);
            this.radButton43.Text = "伺服开启";
            this.radButton43.Click += new System.EventHandler(this.radButton43_Click);
            // radButton46
            this.radButton46.Location = new System.Drawing.Point(222, 24);
            this.radButton46.Name = "radButton46";
            this.radButton46.Size = new System.Drawing.Size(100, 26);
            this.radButton46.Text = "启用VSC";
            this.radButton46.Click += new System.EventHandler(this.radButton46_Click);
            // radButton44
            this.radButton44.Location = new System.Drawing.Point(10, 56);
            this.radButton44.Name = "radButton44";
            this.radButton44.Size = new System.Drawing.Size(150, 26);
            this.radButton44.Text = "加载mini-IBI并启动PST";
            this.radButton44.Click += new System.EventHandler(this.radButton44_Click);
            // radButton45
            this.radButton45.Location = new System.Drawing.Point(166, 56);
            this.radButton45.Name = "radButton45";
            this.radButton45.Size = new System.Drawing.Size(150, 26);
            this.radButton45.Text = "格式列表";
            this.radButton45.Click += new System.EventHandler(this.radButton45_Click);
            // radGroupBox19
            this.radGroupBox19.Controls.Add(this.radButton47);
            this.radGroupBox19.Controls.Add(this.radTextBox3);
            this.radGroupBox19.Location = new System.Drawing.Point(6, 98);
            this.radGroupBox19.Name = "radGroupBox19";
            this.radGroupBox19.Size = new System.Drawing.Size(330, 90);
            this.radGroupBox19.Text = "其他";
            // radButton47
            this.radButton47.Location = new System.Drawing.Point(10, 24);
            this.radButton47.Name = "radButton47";
            this.radButton47.Size = new System.Drawing.Size(150, 26);
            this.radButton47.Text = "文件名转换";
            this.radButton47.Click += new System.EventHandler(this.radButton47_Click);
            // radTextBox3
            this.radTextBox3.Location = new System.Drawing.Point(10, 56);
            this.radTextBox3.Name = "radTextBox3";
            this.radTextBox3.Size = new System.Drawing.Size(300, 22);
            this.radTextBox3.TextChanged += new System.EventHandler(this.radTextBox3_TextChanged);
            // radGroupBox20
            this.radGroupBox20.Controls.Add(this.radDropDownList2);
            this.radGroupBox20.Controls.Add(this.radButton48);
            this.radGroupBox20.Controls.Add(this.radButton50);
            this.radGroupBox20.Location = new System.Drawing.Point(342, 4);
            this.radGroupBox20.Name = "radGroupBox20";
            this.radGroupBox20.Size = new System.Drawing.Size(330, 90);
            this.radGroupBox20.Text = "PUIS";
            // radDropDownList2
            this.radDropDownList2.Items.AddRange(new object[] {
            "PUIS Jumper Controlled",
            "PUIS Enabled",
            "PUIS Disabled",
            "Enable PATA PUIS"});
            this.radDropDownList2.Location = new System.Drawing.Point(10, 24);
            this.radDropDownList2.Name = "radDropDownList2";
            this.radDropDownList2.Size = new System.Drawing.Size(220, 22);
            // radButton48
            this.radButton48.Location = new System.Drawing.Point(10, 56);
            this.radButton48.Name = "radButton48";
            this.radButton48.Size = new System.Drawing.Size(100, 26);
            this.radButton48.Text = "读取PUIS";
            this.radButton48.Click += new System.EventHandler(this.radButton48_Click);
            // radButton50
            this.radButton50.Location = new System.Drawing.Point(116, 56);
            this.radButton50.Name = "radButton50";
            this.radButton50.Size = new System.Drawing.Size(100, 26);
            this.radButton50.Text = "设置PUIS";
            this.radButton50.Click += new System.EventHandler(this.radButton50_Click);
            // radGroupBox21
            this.radGroupBox21.Controls.Add(this.radTextBox8);
            this.radGroupBox21.Controls.Add(this.ViewLBAs);
            this.radGroupBox21.Controls.Add(this.DestrokeButton);
            this.radGroupBox21.Location = new System.Drawing.Point(678, 4);
            this.radGroupBox21.Name = "radGroupBox21";
            this.radGroupBox21.Size = new System.Drawing.Size(332, 90);
            this.radGroupBox21.Text = "容量 (LBA)";
            // radTextBox8
            this.radTextBox8.Location = new System.Drawing.Point(10, 24);
            this.radTextBox8.Name = "radTextBox8";
            this.radTextBox8.Size = new System.Drawing.Size(240, 22);
            // ViewLBAs
            this.ViewLBAs.Location = new System.Drawing.Point(10, 56);
            this.ViewLBAs.Name = "ViewLBAs";
            this.ViewLBAs.Size = new System.Drawing.Size(120, 26);
            this.ViewLBAs.Text = "读取LBA数";
            this.ViewLBAs.Click += new System.EventHandler(this.ViewLBAs_Click);
            // DestrokeButton
            this.DestrokeButton.Location = new System.Drawing.Point(136, 56);
            this.DestrokeButton.Name = "DestrokeButton";
            this.DestrokeButton.Size = new System.Drawing.Size(120, 26);
            this.DestrokeButton.Text = "设置最大LBA";
            this.DestrokeButton.Click += new System.EventHandler(this.Destroke_Click);
            // radGroupBox22
            this.radGroupBox22.Controls.Add(this.radLabel72);
            this.radGroupBox22.Controls.Add(this.radTextBox9);
            this.radGroupBox22.Controls.Add(this.radLabel69);
            this.radGroupBox22.Controls.Add(this.radTextBox10);
            this.radGroupBox22.Controls.Add(this.ViewSNButton);
            this.radGroupBox22.Controls.Add(this.radButton51);
            this.radGroupBox22.Location = new System.Drawing.Point(342, 98);
            this.radGroupBox22.Name = "radGroupBox22";
            this.radGroupBox22.Size = new System.Drawing.Size(668, 90);
            this.radGroupBox22.Text = "序列号 / 固件版本";
            // radLabel72
            this.radLabel72.Location = new System.Drawing.Point(10, 26);
            this.radLabel72.Name = "radLabel72";
            this.radLabel72.Size = new System.Drawing.Size(50, 20);
            this.radLabel72.Text = "序列号";
            // radTextBox9
            this.radTextBox9.Location = new System.Drawing.Point(62, 24);
            this.radTextBox9.Name = "radTextBox9";
            this.radTextBox9.Size = new System.Drawing.Size(200, 22);
            // radLabel69
            this.radLabel69.Location = new System.Drawing.Point(276, 26);
            this.radLabel69.Name = "radLabel69";
            this.radLabel69.Size = new System.Drawing.Size(60, 20);
            this.radLabel69.Text = "固件版本";
            // radTextBox10
            this.radTextBox10.Location = new System.Drawing.Point(340, 24);
            this.radTextBox10.Name = "radTextBox10";
            this.radTextBox10.Size = new System.Drawing.Size(310, 22);
            // ViewSNButton
            this.ViewSNButton.Location = new System.Drawing.Point(10, 56);
            this.ViewSNButton.Name = "ViewSNButton";
            this.ViewSNButton.Size = new System.Drawing.Size(100, 26);
            this.ViewSNButton.Text = "读取";
            this.ViewSNButton.Click += new System.EventHandler(this.ViewSNButton_Click);
            // radButton51
            this.radButton51.Location = new System.Drawing.Point(116, 56);
            this.radButton51.Name = "radButton51";
            this.radButton51.Size = new System.Drawing.Size(100, 26);
            this.radButton51.Text = "写入";
            this.radButton51.Click += new System.EventHandler(this.radButton51_Click);
            // radGroupBox23
            this.radGroupBox23.Controls.Add(this.radButton52);
            this.radGroupBox23.Controls.Add(this.radLabel70);
            this.radGroupBox23.Controls.Add(this.radDropDownList4);
            this.radGroupBox23.Controls.Add(this.radGroupBox24);
            this.radGroupBox23.Controls.Add(this.radGroupBox25);
            this.radGroupBox23.Location = new System.Drawing.Point(6, 192);
            this.radGroupBox23.Name = "radGroupBox23";
            this.radGroupBox23.Size = new System.Drawing.Size(1004, 120);
            this.radGroupBox23.Text = "磁头";
            // radButton52
            this.radButton52.Location = new System.Drawing.Point(10, 24);
            this.radButton52.Name = "radButton52";
            this.radButton52.Size = new System.Drawing.Size(100, 26);
            this.radButton52.Text = "读取磁头";
            this.radButton52.Click += new System.EventHandler(this.radButton52_Click);
            // radLabel70
            this.radLabel70.Location = new System.Drawing.Point(120, 28);
            this.radLabel70.Name = "radLabel70";
            this.radLabel70.Size = new System.Drawing.Size(40, 20);
            this.radLabel70.Text = "磁头";
            // radDropDownList4
            this.radDropDownList4.Location = new System.Drawing.Point(162, 26);
            this.radDropDownList4.Name = "radDropDownList4";
            this.radDropDownList4.Size = new System.Drawing.Size(80, 22);
            // radGroupBox24
            this.radGroupBox24.Controls.Add(this.radCheckBox10);
            this.radGroupBox24.Controls.Add(this.radCheckBox11);
            this.radGroupBox24.Controls.Add(this.radCheckBox12);
            this.radGroupBox24.Controls.Add(this.radCheckBox13);
            this.radGroupBox24.Controls.Add(this.radCheckBox14);
            this.radGroupBox24.Controls.Add(this.radCheckBox15);
            this.radGroupBox24.Controls.Add(this.radCheckBox16);
            this.radGroupBox24.Controls.Add(this.radCheckBox17);
            this.radGroupBox24.Location = new System.Drawing.Point(10, 56);
            this.radGroupBox24.Name = "radGroupBox24";
            this.radGroupBox24.Size = new System.Drawing.Size(500, 54);
            this.radGroupBox24.Text = "磁头掩码";
            // radCheckBox10
            this.radCheckBox10.Location = new System.Drawing.Point(10, 24);
            this.radCheckBox10.Name = "radCheckBox10";
            this.radCheckBox10.Size = new System.Drawing.Size(56, 20);
            this.radCheckBox10.Text = "H0";
            // radCheckBox11
            this.radCheckBox11.Location = new System.Drawing.Point(70, 24);
            this.radCheckBox11.Name = "radCheckBox11";
            this.radCheckBox11.Size = new System.Drawing.Size(56, 20);
            this.radCheckBox11.Text = "H1";
            // radCheckBox12
            this.radCheckBox12.Location = new System.Drawing.Point(130, 24);
            this.radCheckBox12.Name = "radCheckBox12";
            this.radCheckBox12.Size = new System.Drawing.Size(56, 20);
            this.radCheckBox12.Text = "H2";
            // radCheckBox13
            this.radCheckBox13.Location = new System.Drawing.Point(190, 24);
            this.radCheckBox13.Name = "radCheckBox13";
            this.radCheckBox13.Size = new System.Drawing.Size(56, 20);
            this.radCheckBox13.Text = "H3";
            // radCheckBox14
            this.radCheckBox14.Location = new System.Drawing.Point(250, 24);
            this.radCheckBox14.Name = "radCheckBox14";
            this.radCheckBox14.Size = new System.Drawing.Size(56, 20);
            this.radCheckBox14.Text = "H4";
            // radCheckBox15
            this.radCheckBox15.Location = new System.Drawing.Point(310, 24);
            this.radCheckBox15.Name = "radCheckBox15";
            this.radCheckBox15.Size = new System.Drawing.Size(56, 20);
            this.radCheckBox15.Text = "H5";
            // radCheckBox16
            this.radCheckBox16.Location = new System.Drawing.Point(370, 24);
            this.radCheckBox16.Name = "radCheckBox16";
            this.radCheckBox16.Size = new System.Drawing.Size(56, 20);
            this.radCheckBox16.Text = "H6";
            // radCheckBox17
            this.radCheckBox17.Location = new System.Drawing.Point(430, 24);
            this.radCheckBox17.Name = "radCheckBox17";
            this.radCheckBox17.Size = new System.Drawing.Size(56, 20);
            this.radCheckBox17.Text = "H7";
            // radGroupBox25
            this.radGroupBox25.Controls.Add(this.radCheckBox18);
            this.radGroupBox25.Controls.Add(this.radCheckBox19);
            this.radGroupBox25.Controls.Add(this.radCheckBox20);
            this.radGroupBox25.Controls.Add(this.radButton53);
            this.radGroupBox25.Location = new System.Drawing.Point(520, 10);
            this.radGroupBox25.Name = "radGroupBox25";
            this.radGroupBox25.Size = new System.Drawing.Size(474, 100);
            this.radGroupBox25.Text = "屏蔽磁头";
            // radCheckBox18
            this.radCheckBox18.Location = new System.Drawing.Point(10, 24);
            this.radCheckBox18.Name = "radCheckBox18";
            this.radCheckBox18.Size = new System.Drawing.Size(140, 20);
            this.radCheckBox18.Text = "清除G-list";
            // radCheckBox19
            this.radCheckBox19.Location = new System.Drawing.Point(160, 24);
            this.radCheckBox19.Name = "radCheckBox19";
            this.radCheckBox19.Size = new System.Drawing.Size(140, 20);
            this.radCheckBox19.Text = "清除P-list";
            // radCheckBox20
            this.radCheckBox20.Location = new System.Drawing.Point(310, 24);
            this.radCheckBox20.Name = "radCheckBox20";
            this.radCheckBox20.Size = new System.Drawing.Size(140, 20);
            this.radCheckBox20.Text = "清除TCM";
            // radButton53
            this.radButton53.Location = new System.Drawing.Point(10, 60);
            this.radButton53.Name = "radButton53";
            this.radButton53.Size = new System.Drawing.Size(120, 26);
            this.radButton53.Text = "屏蔽所选磁头";
            this.radButton53.Click += new System.EventHandler(this.radButton53_Click);
            // radGroupBox27
            this.radGroupBox27.Controls.Add(this.radButton54);
            this.radGroupBox27.Controls.Add(this.radButton55);
            this.radGroupBox27.Controls.Add(this.radButton56);
            this.radGroupBox27.Controls.Add(this.radButton58);
            this.radGroupBox27.Controls.Add(this.radButton60);
            this.radGroupBox27.Controls.Add(this.radButton59);
            this.radGroupBox27.Controls.Add(this.radButton64);
            this.radGroupBox27.Location = new System.Drawing.Point(6, 4);
            this.radGroupBox27.Name = "radGroupBox27";
            this.radGroupBox27.Size = new System.Drawing.Size(1004, 56);
            this.radGroupBox27.Text = "缺陷表";
            // radButton54
            this.radButton54.Location = new System.Drawing.Point(10, 22);
            this.radButton54.Name = "radButton54";
            this.radButton54.Size = new System.Drawing.Size(130, 26);
            this.radButton54.Text = "读取G-list";
            this.radButton54.Click += new System.EventHandler(this.radButton54_Click);
            // radButton55
            this.radButton55.Location = new System.Drawing.Point(146, 22);
            this.radButton55.Name = "radButton55";
            this.radButton55.Size = new System.Drawing.Size(130, 26);
            this.radButton55.Text = "读取P-list";
            this.radButton55.Click += new System.EventHandler(this.radButton55_Click);
            // radButton56
            this.radButton56.Location = new System.Drawing.Point(282, 22);
            this.radButton56.Name = "radButton56";
            this.radButton56.Size = new System.Drawing.Size(130, 26);
            this.radButton56.Text = "读取驻留P-list";
            this.radButton56.Click += new System.EventHandler(this.radButton56_Click);
            // radButton58
            this.radButton58.Location = new System.Drawing.Point(418, 22);
            this.radButton58.Name = "radButton58";
            this.radButton58.Size = new System.Drawing.Size(130, 26);
            this.radButton58.Text = "清除G-list";
            this.radButton58.Click += new System.EventHandler(this.radButton58_Click);
            // radButton60
            this.radButton60.Location = new System.Drawing.Point(554, 22);
            this.radButton60.Name = "radButton60";
            this.radButton60.Size = new System.Drawing.Size(130, 26);
            this.radButton60.Text = "清除P-list";
            this.radButton60.Click += new System.EventHandler(this.radButton60_Click);
            // radButton59
            this.radButton59.Location = new System.Drawing.Point(690, 22);
            this.radButton59.Name = "radButton59";
            this.radButton59.Size = new System.Drawing.Size(130, 26);
            this.radButton59.Text = "G-list并入P-list";
            this.radButton59.Click += new System.EventHandler(this.radButton59_Click);
            // radButton64
            this.radButton64.Location = new System.Drawing.Point(826, 22);
            this.radButton64.Name = "radButton64";
            this.radButton64.Size = new System.Drawing.Size(130, 26);
            this.radButton64.Text = "缺陷分布图";
            this.radButton64.Click += new System.EventHandler(this.radButton64_Click);
            // radGroupBox60
            this.radGroupBox60.Controls.Add(this.radGridView11);
            this.radGroupBox60.Controls.Add(this.radGridView4);
            this.radGroupBox60.Location = new System.Drawing.Point(6, 64);
            this.radGroupBox60.Name = "radGroupBox60";
            this.radGroupBox60.Size = new System.Drawing.Size(700, 510);
            this.radGroupBox60.Text = "GList";
            // radGridView11
            this.radGridView11.MasterTemplate.AllowAddNewRow = false;
            this.radGridView11.DataSource = this.dataTable2;
            this.radGridView11.Location = new System.Drawing.Point(10, 22);
            this.radGridView11.Name = "radGridView11";
            this.radGridView11.Size = new System.Drawing.Size(680, 478);
            // radGridView4
            this.radGridView4.MasterTemplate.AllowAddNewRow = false;
            this.radGridView4.DataSource = this.dataTable3;
            this.radGridView4.Location = new System.Drawing.Point(10, 22);
            this.radGridView4.Visible = false;
            this.radGridView4.Name = "radGridView4";
            this.radGridView4.Size = new System.Drawing.Size(680, 478);
            // radGroupBox61
            this.radGroupBox61.Controls.Add(this.radCheckBox27);
            this.radGroupBox61.Controls.Add(this.radCheckBox26);
            this.radGroupBox61.Controls.Add(this.radCheckBox25);
            this.radGroupBox61.Controls.Add(this.radCheckBox21);
            this.radGroupBox61.Controls.Add(this.radCheckBox22);
            this.radGroupBox61.Controls.Add(this.radCheckBox23);
            this.radGroupBox61.Controls.Add(this.radCheckBox24);
            this.radGroupBox61.Controls.Add(this.radLabel61);
            this.radGroupBox61.Controls.Add(this.radLabel375);
            this.radGroupBox61.Controls.Add(this.radButton57);
            this.radGroupBox61.Location = new System.Drawing.Point(712, 64);
            this.radGroupBox61.Name = "radGroupBox61";
            this.radGroupBox61.Size = new System.Drawing.Size(298, 280);
            this.radGroupBox61.Text = "格式化";
            // radCheckBox27
            this.radCheckBox27.Location = new System.Drawing.Point(10, 24);
            this.radCheckBox27.Name = "radCheckBox27";
            this.radCheckBox27.Size = new System.Drawing.Size(140, 20);
            this.radCheckBox27.Text = "选项位 0";
            this.radCheckBox27.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radCheckBox27_ToggleStateChanged);
            // radCheckBox26
            this.radCheckBox26.Location = new System.Drawing.Point(10, 50);
            this.radCheckBox26.Name = "radCheckBox26";
            this.radCheckBox26.Size = new System.Drawing.Size(140, 20);
            this.radCheckBox26.Text = "选项位 1";
            this.radCheckBox26.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radCheckBox26_ToggleStateChanged);
            // radCheckBox25
            this.radCheckBox25.Location = new System.Drawing.Point(10, 76);
            this.radCheckBox25.Name = "radCheckBox25";
            this.radCheckBox25.Size = new System.Drawing.Size(140, 20);
            this.radCheckBox25.Text = "选项位 2";
            this.radCheckBox25.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radCheckBox25_ToggleStateChanged);
            // radCheckBox21
            this.radCheckBox21.Location = new System.Drawing.Point(10, 102);
            this.radCheckBox21.Name = "radCheckBox21";
            this.radCheckBox21.Size = new System.Drawing.Size(140, 20);
            this.radCheckBox21.Text = "选项位 3";
            this.radCheckBox21.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radCheckBox21_ToggleStateChanged);
            // radCheckBox22
            this.radCheckBox22.Location = new System.Drawing.Point(10, 128);
            this.radCheckBox22.Name = "radCheckBox22";
            this.radCheckBox22.Size = new System.Drawing.Size(140, 20);
            this.radCheckBox22.Text = "选项位 4";
            this.radCheckBox22.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radCheckBox22_ToggleStateChanged);
            // radCheckBox23
            this.radCheckBox23.Location = new System.Drawing.Point(10, 154);
            this.radCheckBox23.Name = "radCheckBox23";
            this.radCheckBox23.Size = new System.Drawing.Size(140, 20);
            this.radCheckBox23.Text = "选项位 5";
            this.radCheckBox23.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radCheckBox23_ToggleStateChanged);
            // radCheckBox24
            this.radCheckBox24.Location = new System.Drawing.Point(10, 180);
            this.radCheckBox24.Name = "radCheckBox24";
            this.radCheckBox24.Size = new System.Drawing.Size(140, 20);
            this.radCheckBox24.Text = "选项位 6";
            this.radCheckBox24.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radCheckBox24_ToggleStateChanged);
            // radLabel61
            this.radLabel61.Location = new System.Drawing.Point(160, 26);
            this.radLabel61.Name = "radLabel61";
            this.radLabel61.Size = new System.Drawing.Size(70, 20);
            this.radLabel61.Text = "选项 0x";
            // radLabel375
            this.radLabel375.Location = new System.Drawing.Point(230, 26);
            this.radLabel375.Name = "radLabel375";
            this.radLabel375.Size = new System.Drawing.Size(60, 20);
            this.radLabel375.Text = "0";
            // radButton57
            this.radButton57.Location = new System.Drawing.Point(160, 240);
            this.radButton57.Name = "radButton57";
            this.radButton57.Size = new System.Drawing.Size(120, 26);
            this.radButton57.Text = "格式化";
            this.radButton57.Click += new System.EventHandler(this.radButton57_Click);
            // radGroupBox28
            this.radGroupBox28.Controls.Add(this.radLabel62);
            this.radGroupBox28.Controls.Add(this.radTextBox11);
            this.radGroupBox28.Controls.Add(this.radLabel42);
            this.radGroupBox28.Controls.Add(this.radDropDownList15);
            this.radGroupBox28.Controls.Add(this.radButton61);
            this.radGroupBox28.Location = new System.Drawing.Point(6, 4);
            this.radGroupBox28.Name = "radGroupBox28";
            this.radGroupBox28.Size = new System.Drawing.Size(500, 90);
            this.radGroupBox28.Text = "校验扇区";
            // radLabel62
            this.radLabel62.Location = new System.Drawing.Point(10, 26);
            this.radLabel62.Name = "radLabel62";
            this.radLabel62.Size = new System.Drawing.Size(70, 20);
            this.radLabel62.Text = "起始LBA";
            // radTextBox11
            this.radTextBox11.Location = new System.Drawing.Point(82, 24);
            this.radTextBox11.Name = "radTextBox11";
            this.radTextBox11.Size = new System.Drawing.Size(150, 22);
            // radLabel42
            this.radLabel42.Location = new System.Drawing.Point(244, 26);
            this.radLabel42.Name = "radLabel42";
            this.radLabel42.Size = new System.Drawing.Size(50, 20);
            this.radLabel42.Text = "数量";
            // radDropDownList15
            this.radDropDownList15.Items.AddRange(new object[] {
            "1",
            "16",
            "64",
            "255",
            "256",
            "1024",
            "65536"});
            this.radDropDownList15.Location = new System.Drawing.Point(296, 24);
            this.radDropDownList15.Name = "radDropDownList15";
            this.radDropDownList15.Size = new System.Drawing.Size(120, 22);
            this.radDropDownList15.Text = "256";
            // radButton61
            this.radButton61.Location = new System.Drawing.Point(10, 56);
            this.radButton61.Name = "radButton61";
            this.radButton61.Size = new System.Drawing.Size(100, 26);
            this.radButton61.Text = "校验";
            this.radButton61.Click += new System.EventHandler(this.radButton61_Click);
            // radGroupBox63
            this.radGroupBox63.Controls.Add(this.radLabel43);
            this.radGroupBox63.Controls.Add(this.radTextBox42);
            this.radGroupBox63.Controls.Add(this.radTextBox43);
            this.radGroupBox63.Controls.Add(this.radTextBox45);
            this.radGroupBox63.Controls.Add(this.radButton63);
            this.radGroupBox63.Controls.Add(this.radTextBox46);
            this.radGroupBox63.Location = new System.Drawing.Point(6, 98);
            this.radGroupBox63.Name = "radGroupBox63";
            this.radGroupBox63.Size = new System.Drawing.Size(500, 220);
            this.radGroupBox63.Text = "CHS → LBA";
            // radLabel43
            this.radLabel43.Location = new System.Drawing.Point(10, 22);
            this.radLabel43.Name = "radLabel43";
            this.radLabel43.Size = new System.Drawing.Size(380, 20);
            this.radLabel43.Text = "柱面 (hex)                    磁头               扇区";
            // radTextBox42
            this.radTextBox42.Location = new System.Drawing.Point(10, 44);
            this.radTextBox42.Name = "radTextBox42";
            this.radTextBox42.Size = new System.Drawing.Size(140, 22);
            // radTextBox43
            this.radTextBox43.Location = new System.Drawing.Point(160, 44);
            this.radTextBox43.Name = "radTextBox43";
            this.radTextBox43.Size = new System.Drawing.Size(100, 22);
            // radTextBox45
            this.radTextBox45.Location = new System.Drawing.Point(270, 44);
            this.radTextBox45.Name = "radTextBox45";
            this.radTextBox45.Size = new System.Drawing.Size(100, 22);
            this.radTextBox45.Text = "1";
            // radButton63
            this.radButton63.Location = new System.Drawing.Point(386, 42);
            this.radButton63.Name = "radButton63";
            this.radButton63.Size = new System.Drawing.Size(100, 26);
            this.radButton63.Text = "换算";
            this.radButton63.Click += new System.EventHandler(this.radButton63_Click);
            // radTextBox46
            this.radTextBox46.Location = new System.Drawing.Point(10, 76);
            this.radTextBox46.Multiline = true;
            this.radTextBox46.Name = "radTextBox46";
            this.radTextBox46.Size = new System.Drawing.Size(476, 132);
            // radGroupBox64
            this.radGroupBox64.Controls.Add(this.radTextBox41);
            this.radGroupBox64.Controls.Add(this.radButton62);
            this.radGroupBox64.Controls.Add(this.radListView8);
            this.radGroupBox64.Location = new System.Drawing.Point(512, 4);
            this.radGroupBox64.Name = "radGroupBox64";
            this.radGroupBox64.Size = new System.Drawing.Size(498, 570);
            this.radGroupBox64.Text = "LBA → CHS";
            // radTextBox41
            this.radTextBox41.Location = new System.Drawing.Point(10, 24);
            this.radTextBox41.Name = "radTextBox41";
            this.radTextBox41.Size = new System.Drawing.Size(242, 22);
            // radButton62
            this.radButton62.Location = new System.Drawing.Point(262, 22);
            this.radButton62.Name = "radButton62";
            this.radButton62.Size = new System.Drawing.Size(90, 26);
            this.radButton62.Text = "换算";
            this.radButton62.Click += new System.EventHandler(this.radButton62_Click);
            // radListView8
            this.radListView8.Columns.AddRange(new Telerik.WinControls.UI.ListViewDetailColumn[] {
            new Telerik.WinControls.UI.ListViewDetailColumn("Column 0", "项目"),
            new Telerik.WinControls.UI.ListViewDetailColumn("Column 1", "值")});
            this.radListView8.Columns[0].Width = 160F;
            this.radListView8.Columns[1].Width = 280F;
            this.radListView8.ViewType = Telerik.WinControls.UI.ListViewType.DetailsView;
            this.radListView8.Location = new System.Drawing.Point(10, 56);
            this.radListView8.Name = "radListView8";
            this.radListView8.Size = new System.Drawing.Size(478, 504);
            // radPageView6
            this.radPageView6.Pages.Add(this.radPageViewPage11);
            this.radPageView6.Pages.Add(this.radPageViewPage12);
            this.radPageView6.Pages.Add(this.radPageViewPage13);
            this.radPageView6.Location = new System.Drawing.Point(6, 6);
            this.radPageView6.Name = "radPageView6";
            this.radPageView6.Size = new System.Drawing.Size(1004, 568);
            // radPageViewPage11
            this.radPageViewPage11.Controls.Add(this.PhysicalParmetersButton1);
            this.radPageViewPage11.Controls.Add(this.radListView6);
            this.radPageViewPage11.Name = "radPageViewPage11";
            this.radPageViewPage11.Text = "物理参数";
            // radPageViewPage12
            this.radPageViewPage12.Controls.Add(this.radDropDownList5);
            this.radPageViewPage12.Controls.Add(this.radButton153);
            this.radPageViewPage12.Controls.Add(this.radTextBox215);
            this.radPageViewPage12.Controls.Add(this.radGridView2);
            this.radPageViewPage12.Name = "radPageViewPage12";
            this.radPageViewPage12.Text = "物理分区表";
            // radPageViewPage13
            this.radPageViewPage13.Controls.Add(this.radButton150);
            this.radPageViewPage13.Controls.Add(this.radTextBox50);
            this.radPageViewPage13.Controls.Add(this.radGridView17);
            this.radPageViewPage13.Name = "radPageViewPage13";
            this.radPageViewPage13.Text = "逻辑分区表";
            // PhysicalParmetersButton1
            this.PhysicalParmetersButton1.Location = new System.Drawing.Point(6, 6);
            this.PhysicalParmetersButton1.Name = "PhysicalParmetersButton1";
            this.PhysicalParmetersButton1.Size = new System.Drawing.Size(120, 26);
            this.PhysicalParmetersButton1.Text = "读取物理参数";
            this.PhysicalParmetersButton1.Click += new System.EventHandler(this.PhysicalParmetersButton1_Click);
            // radListView6
            this.radListView6.Columns.AddRange(new Telerik.WinControls.UI.ListViewDetailColumn[] {
            new Telerik.WinControls.UI.ListViewDetailColumn("Column 0", "名称"),
            new Telerik.WinControls.UI.ListViewDetailColumn("Column 1", "值")});
            this.radListView6.Columns[0].Width = 300F;
            this.radListView6.Columns[1].Width = 300F;
            this.radListView6.ViewType = Telerik.WinControls.UI.ListViewType.DetailsView;
            this.radListView6.Location = new System.Drawing.Point(6, 38);
            this.radListView6.Name = "radListView6";
            this.radListView6.Size = new System.Drawing.Size(700, 490);
            // radDropDownList5
            this.radDropDownList5.Items.AddRange(new object[] {
            "磁头 0",
            "磁头 1",
            "磁头 2",
            "磁头 3",
            "磁头 4",
            "磁头 5",
            "磁头 6",
            "磁头 7"});
            this.radDropDownList5.Location = new System.Drawing.Point(6, 8);
            this.radDropDownList5.Name = "radDropDownList5";
            this.radDropDownList5.Size = new System.Drawing.Size(122, 22);
            // radButton153
            this.radButton153.Location = new System.Drawing.Point(138, 6);
            this.radButton153.Name = "radButton153";
            this.radButton153.Size = new System.Drawing.Size(120, 26);
            this.radButton153.Text = "读取分区表";
            this.radButton153.Click += new System.EventHandler(this.radButton153_Click);
            // radTextBox215
            this.radTextBox215.Location = new System.Drawing.Point(6, 38);
            this.radTextBox215.Multiline = true;
            this.radTextBox215.Name = "radTextBox215";
            this.radTextBox215.Size = new System.Drawing.Size(300, 490);
            // radGridView2
            this.radGridView2.MasterTemplate.AllowAddNewRow = false;
            gridViewTextBoxColumn9.HeaderText = "分区";
            gridViewTextBoxColumn9.Name = "分区";
            gridViewTextBoxColumn9.Width = 100;
            gridViewTextBoxColumn10.HeaderText = "起始柱面";
            gridViewTextBoxColumn10.Name = "起始柱面";
            gridViewTextBoxColumn10.Width = 100;
            gridViewTextBoxColumn11.HeaderText = "结束柱面";
            gridViewTextBoxColumn11.Name = "结束柱面";
            gridViewTextBoxColumn11.Width = 100;
            gridViewTextBoxColumn12.HeaderText = "起始伺服柱面";
            gridViewTextBoxColumn12.Name = "起始伺服柱面";
            gridViewTextBoxColumn12.Width = 100;
            gridViewTextBoxColumn13.HeaderText = "结束伺服柱面";
            gridViewTextBoxColumn13.Name = "结束伺服柱面";
            gridViewTextBoxColumn13.Width = 100;
            gridViewTextBoxColumn14.HeaderText = "每道扇区";
            gridViewTextBoxColumn14.Name = "每道扇区";
            gridViewTextBoxColumn14.Width = 100;
            this.radGridView2.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewTextBoxColumn9,
            gridViewTextBoxColumn10,
            gridViewTextBoxColumn11,
            gridViewTextBoxColumn12,
            gridViewTextBoxColumn13,
            gridViewTextBoxColumn14});
            this.radGridView2.Location = new System.Drawing.Point(312, 38);
            this.radGridView2.Name = "radGridView2";
            this.radGridView2.Size = new System.Drawing.Size(680, 490);
            // radButton150
            this.radButton150.Location = new System.Drawing.Point(6, 6);
            this.radButton150.Name = "radButton150";
            this.radButton150.Size = new System.Drawing.Size(120, 26);
            this.radButton150.Text = "读取分区表";
            this.radButton150.Click += new System.EventHandler(this.radButton150_Click);
            // radTextBox50
            this.radTextBox50.Location = new System.Drawing.Point(6, 38);
            this.radTextBox50.Multiline = true;
            this.radTextBox50.Name = "radTextBox50";
            this.radTextBox50.Size = new System.Drawing.Size(300, 490);
            // radGridView17
            this.radGridView17.MasterTemplate.AllowAddNewRow = false;
            gridViewTextBoxColumn15.HeaderText = "分区";
            gridViewTextBoxColumn15.Name = "分区";
            gridViewTextBoxColumn15.Width = 60;
            gridViewTextBoxColumn16.HeaderText = "起始LBA";
            gridViewTextBoxColumn16.Name = "起始LBA";
            gridViewTextBoxColumn16.Width = 60;
            gridViewTextBoxColumn17.HeaderText = "结束LBA";
            gridViewTextBoxColumn17.Name = "结束LBA";
            gridViewTextBoxColumn17.Width = 60;
            gridViewTextBoxColumn18.HeaderText = "磁头0";
            gridViewTextBoxColumn18.Name = "磁头0";
            gridViewTextBoxColumn18.Width = 60;
            gridViewTextBoxColumn19.HeaderText = "磁头1";
            gridViewTextBoxColumn19.Name = "磁头1";
            gridViewTextBoxColumn19.Width = 60;
            gridViewTextBoxColumn20.HeaderText = "磁头2";
            gridViewTextBoxColumn20.Name = "磁头2";
            gridViewTextBoxColumn20.Width = 60;
            gridViewTextBoxColumn21.HeaderText = "磁头3";
            gridViewTextBoxColumn21.Name = "磁头3";
            gridViewTextBoxColumn21.Width = 60;
            gridViewTextBoxColumn22.HeaderText = "磁头4";
            gridViewTextBoxColumn22.Name = "磁头4";
            gridViewTextBoxColumn22.Width = 60;
            gridViewTextBoxColumn23.HeaderText = "磁头5";
            gridViewTextBoxColumn23.Name = "磁头5";
            gridViewTextBoxColumn23.Width = 60;
            gridViewTextBoxColumn24.HeaderText = "磁头6";
            gridViewTextBoxColumn24.Name = "磁头6";
            gridViewTextBoxColumn24.Width = 60;
            gridViewTextBoxColumn25.HeaderText = "磁头7";
            gridViewTextBoxColumn25.Name = "磁头7";
            gridViewTextBoxColumn25.Width = 60;
            this.radGridView17.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewTextBoxColumn15,
            gridViewTextBoxColumn16,
            gridViewTextBoxColumn17,
            gridViewTextBoxColumn18,
            gridViewTextBoxColumn19,
            gridViewTextBoxColumn20,
            gridViewTextBoxColumn21,
            gridViewTextBoxColumn22,
            gridViewTextBoxColumn23,
            gridViewTextBoxColumn24,
            gridViewTextBoxColumn25});
            this.radGridView17.Location = new System.Drawing.Point(312, 38);
            this.radGridView17.Name = "radGridView17";
            this.radGridView17.Size = new System.Drawing.Size(680, 490);
            // radGroupBox35
            this.radGroupBox35.Controls.Add(this.radButton74);
            this.radGroupBox35.Controls.Add(this.radButton77);
            this.radGroupBox35.Controls.Add(this.radButton79);
            this.radGroupBox35.Controls.Add(this.radButton78);
            this.radGroupBox35.Controls.Add(this.radButton76);
            this.radGroupBox35.Controls.Add(this.radButton80);
            this.radGroupBox35.Controls.Add(this.radButton75);
            this.radGroupBox35.Location = new System.Drawing.Point(6, 4);
            this.radGroupBox35.Name = "radGroupBox35";
            this.radGroupBox35.Size = new System.Drawing.Size(1004, 56);
            this.radGroupBox35.Text = "SMART";
            // radButton74
            this.radButton74.Location = new System.Drawing.Point(10, 22);
            this.radButton74.Name = "radButton74";
            this.radButton74.Size = new System.Drawing.Size(120, 26);
            this.radButton74.Text = "读取属性";
            this.radButton74.Click += new System.EventHandler(this.radButton74_Click);
            // radButton77
            this.radButton77.Location = new System.Drawing.Point(136, 22);
            this.radButton77.Name = "radButton77";
            this.radButton77.Size = new System.Drawing.Size(120, 26);
            this.radButton77.Text = "启用SMART";
            this.radButton77.Click += new System.EventHandler(this.radButton77_Click);
            // radButton79
            this.radButton79.Location = new System.Drawing.Point(262, 22);
            this.radButton79.Name = "radButton79";
            this.radButton79.Size = new System.Drawing.Size(120, 26);
            this.radButton79.Text = "禁用SMART";
            this.radButton79.Click += new System.EventHandler(this.radButton79_Click);
            // radButton78
            this.radButton78.Location = new System.Drawing.Point(388, 22);
            this.radButton78.Name = "radButton78";
            this.radButton78.Size = new System.Drawing.Size(120, 26);
            this.radButton78.Text = "自动保存开";
            this.radButton78.Click += new System.EventHandler(this.radButton78_Click);
            // radButton76
            this.radButton76.Location = new System.Drawing.Point(514, 22);
            this.radButton76.Name = "radButton76";
            this.radButton76.Size = new System.Drawing.Size(120, 26);
            this.radButton76.Text = "自动保存关";
            this.radButton76.Click += new System.EventHandler(this.radButton76_Click);
            // radButton80
            this.radButton80.Location = new System.Drawing.Point(640, 22);
            this.radButton80.Name = "radButton80";
            this.radButton80.Size = new System.Drawing.Size(120, 26);
            this.radButton80.Text = "返回状态";
            this.radButton80.Click += new System.EventHandler(this.radButton80_Click);
            // radButton75
            this.radButton75.Location = new System.Drawing.Point(766, 22);
            this.radButton75.Name = "radButton75";
            this.radButton75.Size = new System.Drawing.Size(120, 26);
            this.radButton75.Text = "重置日志";
            this.radButton75.Click += new System.EventHandler(this.radButton75_Click);
            // radListView9
            this.radListView9.Columns.AddRange(new Telerik.WinControls.UI.ListViewDetailColumn[] {
            new Telerik.WinControls.UI.ListViewDetailColumn("Column 0", "ID"),
            new Telerik.WinControls.UI.ListViewDetailColumn("Column 1", "属性"),
            new Telerik.WinControls.UI.ListViewDetailColumn("Column 2", "当前值"),
            new Telerik.WinControls.UI.ListViewDetailColumn("Column 3", "阈值"),
            new Telerik.WinControls.UI.ListViewDetailColumn("Column 4", "最差值"),
            new Telerik.WinControls.UI.ListViewDetailColumn("Column 5", "原始值"),
            new Telerik.WinControls.UI.ListViewDetailColumn("Column 6", "说明")});
            this.radListView9.Columns[0].Width = 50F;
            this.radListView9.Columns[1].Width = 200F;
            this.radListView9.Columns[2].Width = 70F;
            this.radListView9.Columns[3].Width = 70F;
            this.radListView9.Columns[4].Width = 70F;
            this.radListView9.Columns[5].Width = 110F;
            this.radListView9.Columns[6].Width = 100F;
            this.radListView9.ViewType = Telerik.WinControls.UI.ListViewType.DetailsView;
            this.radListView9.Location = new System.Drawing.Point(6, 66);
            this.radListView9.Name = "radListView9";
            this.radListView9.Size = new System.Drawing.Size(700, 420);
            this.radListView9.ItemMouseClick += new Telerik.WinControls.UI.ListViewItemEventHandler(this.radListView9_ItemMouseClick);
            // radTextBox14
            this.radTextBox14.Location = new System.Drawing.Point(6, 492);
            this.radTextBox14.Multiline = true;
            this.radTextBox14.Name = "radTextBox14";
            this.radTextBox14.Size = new System.Drawing.Size(700, 82);
            // radGroupBox36
            this.radGroupBox36.Controls.Add(this.radButton81);
            this.radGroupBox36.Controls.Add(this.radProgressBar3);
            this.radGroupBox36.Controls.Add(this.radLabel130);
            this.radGroupBox36.Controls.Add(this.radLabel131);
            this.radGroupBox36.Location = new System.Drawing.Point(712, 66);
            this.radGroupBox36.Name = "radGroupBox36";
            this.radGroupBox36.Size = new System.Drawing.Size(298, 150);
            this.radGroupBox36.Text = "短自检";
            // radButton81
            this.radButton81.Location = new System.Drawing.Point(10, 24);
            this.radButton81.Name = "radButton81";
            this.radButton81.Size = new System.Drawing.Size(120, 26);
            this.radButton81.Text = "开始短自检";
            this.radButton81.Click += new System.EventHandler(this.radButton81_Click);
            // radProgressBar3
            this.radProgressBar3.Location = new System.Drawing.Point(10, 58);
            this.radProgressBar3.Name = "radProgressBar3";
            this.radProgressBar3.Size = new System.Drawing.Size(278, 24);
            // radLabel130
            this.radLabel130.Location = new System.Drawing.Point(10, 90);
            this.radLabel130.Name = "radLabel130";
            this.radLabel130.Size = new System.Drawing.Size(278, 20);
            this.radLabel130.Text = "";
            // radLabel131
            this.radLabel131.Location = new System.Drawing.Point(10, 116);
            this.radLabel131.Name = "radLabel131";
            this.radLabel131.Size = new System.Drawing.Size(278, 20);
            this.radLabel131.Text = "";
            // radGroupBox93
            this.radGroupBox93.Controls.Add(this.radLabel132);
            this.radGroupBox93.Location = new System.Drawing.Point(712, 222);
            this.radGroupBox93.Name = "radGroupBox93";
            this.radGroupBox93.Size = new System.Drawing.Size(298, 80);
            this.radGroupBox93.Text = "SMART 状态";
            // radLabel132
            this.radLabel132.Location = new System.Drawing.Point(10, 24);
            this.radLabel132.Name = "radLabel132";
            this.radLabel132.Size = new System.Drawing.Size(278, 46);
            this.radLabel132.Text = "";
            // radGroupBox33
            this.radGroupBox33.Controls.Add(this.radButton82);
            this.radGroupBox33.Controls.Add(this.radListView10);
            this.radGroupBox33.Location = new System.Drawing.Point(6, 4);
            this.radGroupBox33.Name = "radGroupBox33";
            this.radGroupBox33.Size = new System.Drawing.Size(300, 570);
            this.radGroupBox33.Text = "DRAM 映射";
            // radButton82
            this.radButton82.Location = new System.Drawing.Point(10, 22);
            this.radButton82.Name = "radButton82";
            this.radButton82.Size = new System.Drawing.Size(120, 26);
            this.radButton82.Text = "读取映射";
            this.radButton82.Click += new System.EventHandler(this.radButton82_Click);
            // radListView10
            this.radListView10.Columns.AddRange(new Telerik.WinControls.UI.ListViewDetailColumn[] {
            new Telerik.WinControls.UI.ListViewDetailColumn("Column 0", "名称"),
            new Telerik.WinControls.UI.ListViewDetailColumn("Column 1", "偏移")});
            this.radListView10.Columns[0].Width = 150F;
            this.radListView10.Columns[1].Width = 110F;
            this.radListView10.ViewType = Telerik.WinControls.UI.ListViewType.DetailsView;
            this.radListView10.Location = new System.Drawing.Point(10, 54);
            this.radListView10.Name = "radListView10";
            this.radListView10.Size = new System.Drawing.Size(280, 506);
            this.radListView10.ItemMouseDoubleClick += new Telerik.WinControls.UI.ListViewItemEventHandler(this.radListView10_ItemMouseDoubleClick);
            this.radListView10.ItemMouseDown += new Telerik.WinControls.UI.ListViewItemMouseEventHandler(this.radListView10_ItemMouseDown);
            // radGroupBox34
            this.radGroupBox34.Controls.Add(this.radLabel27);
            this.radGroupBox34.Controls.Add(this.radTextBox15);
            this.radGroupBox34.Controls.Add(this.radLabel31);
            this.radGroupBox34.Controls.Add(this.radTextBox16);
            this.radGroupBox34.Controls.Add(this.radButton85);
            this.radGroupBox34.Controls.Add(this.radButton84);
            this.radGroupBox34.Controls.Add(this.radButton83);
            this.radGroupBox34.Location = new System.Drawing.Point(312, 4);
            this.radGroupBox34.Name = "radGroupBox34";
            this.radGroupBox34.Size = new System.Drawing.Size(698, 56);
            this.radGroupBox34.Text = "内存";
            // radLabel27
            this.radLabel27.Location = new System.Drawing.Point(10, 26);
            this.radLabel27.Name = "radLabel27";
            this.radLabel27.Size = new System.Drawing.Size(40, 20);
            this.radLabel27.Text = "地址";
            // radTextBox15
            this.radTextBox15.Location = new System.Drawing.Point(52, 24);
            this.radTextBox15.Name = "radTextBox15";
            this.radTextBox15.Size = new System.Drawing.Size(100, 22);
            // radLabel31
            this.radLabel31.Location = new System.Drawing.Point(160, 26);
            this.radLabel31.Name = "radLabel31";
            this.radLabel31.Size = new System.Drawing.Size(40, 20);
            this.radLabel31.Text = "长度";
            // radTextBox16
            this.radTextBox16.Location = new System.Drawing.Point(202, 24);
            this.radTextBox16.Name = "radTextBox16";
            this.radTextBox16.Size = new System.Drawing.Size(80, 22);
            // radButton85
            this.radButton85.Location = new System.Drawing.Point(292, 22);
            this.radButton85.Name = "radButton85";
            this.radButton85.Size = new System.Drawing.Size(120, 26);
            this.radButton85.Text = "读取内存";
            this.radButton85.Click += new System.EventHandler(this.radButton85_Click);
            // radButton84
            this.radButton84.Location = new System.Drawing.Point(418, 22);
            this.radButton84.Name = "radButton84";
            this.radButton84.Size = new System.Drawing.Size(120, 26);
            this.radButton84.Text = "写入内存";
            this.radButton84.Click += new System.EventHandler(this.radButton84_Click);
            // radButton83
            this.radButton83.Location = new System.Drawing.Point(544, 22);
            this.radButton83.Name = "radButton83";
            this.radButton83.Size = new System.Drawing.Size(120, 26);
            this.radButton83.Text = "取编辑长度";
            this.radButton83.Click += new System.EventHandler(this.radButton83_Click);
            // radGroupBox39
            this.radGroupBox39.Controls.Add(this.radDropDownList6);
            this.radGroupBox39.Controls.Add(this.radButton86);
            this.radGroupBox39.Controls.Add(this.radButton87);
            this.radGroupBox39.Location = new System.Drawing.Point(312, 64);
            this.radGroupBox39.Name = "radGroupBox39";
            this.radGroupBox39.Size = new System.Drawing.Size(340, 56);
            this.radGroupBox39.Text = "缓冲区";
            // radDropDownList6
            this.radDropDownList6.Items.AddRange(new object[] {
            "RamBin",
            "AffBin",
            "FlashImage",
            "EventLog",
            "RamImage",
            "NandFlashImage",
            "FELogTrace"});
            this.radDropDownList6.Location = new System.Drawing.Point(10, 24);
            this.radDropDownList6.Name = "radDropDownList6";
            this.radDropDownList6.Size = new System.Drawing.Size(130, 22);
            // radButton86
            this.radButton86.Location = new System.Drawing.Point(146, 22);
            this.radButton86.Name = "radButton86";
            this.radButton86.Size = new System.Drawing.Size(88, 26);
            this.radButton86.Text = "写入";
            this.radButton86.Click += new System.EventHandler(this.radButton86_Click);
            // radButton87
            this.radButton87.Location = new System.Drawing.Point(240, 22);
            this.radButton87.Name = "radButton87";
            this.radButton87.Size = new System.Drawing.Size(88, 26);
            this.radButton87.Text = "读取";
            this.radButton87.Click += new System.EventHandler(this.radButton87_Click);
            // radGroupBox38
            this.radGroupBox38.Controls.Add(this.radMultiColumnComboBox2);
            this.radGroupBox38.Controls.Add(this.radButton88);
            this.radGroupBox38.Controls.Add(this.radButton89);
            this.radGroupBox38.Location = new System.Drawing.Point(658, 64);
            this.radGroupBox38.Name = "radGroupBox38";
            this.radGroupBox38.Size = new System.Drawing.Size(352, 56);
            this.radGroupBox38.Text = "参数表";
            // radMultiColumnComboBox2
            gridViewTextBoxColumn26.HeaderText = "名称";
            gridViewTextBoxColumn26.Name = "名称";
            gridViewTextBoxColumn26.Width = 100;
            gridViewTextBoxColumn27.HeaderText = "ID";
            gridViewTextBoxColumn27.Name = "ID";
            gridViewTextBoxColumn27.Width = 100;
            this.radMultiColumnComboBox2.EditorControl.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewTextBoxColumn26,
            gridViewTextBoxColumn27});
            this.radMultiColumnComboBox2.Location = new System.Drawing.Point(10, 24);
            this.radMultiColumnComboBox2.Name = "radMultiColumnComboBox2";
            this.radMultiColumnComboBox2.Size = new System.Drawing.Size(150, 22);
            this.radMultiColumnComboBox2.Initialized += new System.EventHandler(this.radMultiColumnComboBox2_Initialized);
            // radButton88
            this.radButton88.Location = new System.Drawing.Point(166, 22);
            this.radButton88.Name = "radButton88";
            this.radButton88.Size = new System.Drawing.Size(86, 26);
            this.radButton88.Text = "读取";
            this.radButton88.Click += new System.EventHandler(this.radButton88_Click);
            // radButton89
            this.radButton89.Location = new System.Drawing.Point(258, 22);
            this.radButton89.Name = "radButton89";
            this.radButton89.Size = new System.Drawing.Size(86, 26);
            this.radButton89.Text = "写入";
            this.radButton89.Click += new System.EventHandler(this.radButton89_Click);
            // hexEdit3
            this.hexEdit3.Location = new System.Drawing.Point(312, 126);
            this.hexEdit3.Name = "hexEdit3";
            this.hexEdit3.Size = new System.Drawing.Size(698, 448);
            // radGroupBox101
            this.radGroupBox101.Controls.Add(this.radLabel175);
            this.radGroupBox101.Controls.Add(this.radTextBox217);
            this.radGroupBox101.Controls.Add(this.radLabel176);
            this.radGroupBox101.Controls.Add(this.radTextBox218);
            this.radGroupBox101.Controls.Add(this.radButton65);
            this.radGroupBox101.Controls.Add(this.radLabel173);
            this.radGroupBox101.Controls.Add(this.radDropDownList13);
            this.radGroupBox101.Controls.Add(this.radButton156);
            this.radGroupBox101.Controls.Add(this.radButton66);
            this.radGroupBox101.Controls.Add(this.radButton157);
            this.radGroupBox101.Location = new System.Drawing.Point(6, 4);
            this.radGroupBox101.Name = "radGroupBox101";
            this.radGroupBox101.Size = new System.Drawing.Size(300, 150);
            this.radGroupBox101.Text = "范围";
            // radLabel175
            this.radLabel175.Location = new System.Drawing.Point(10, 26);
            this.radLabel175.Name = "radLabel175";
            this.radLabel175.Size = new System.Drawing.Size(70, 20);
            this.radLabel175.Text = "起始LBA";
            // radTextBox217
            this.radTextBox217.Location = new System.Drawing.Point(82, 24);
            this.radTextBox217.Name = "radTextBox217";
            this.radTextBox217.Size = new System.Drawing.Size(130, 22);
            this.radTextBox217.Text = "0";
            // radLabel176
            this.radLabel176.Location = new System.Drawing.Point(10, 54);
            this.radLabel176.Name = "radLabel176";
            this.radLabel176.Size = new System.Drawing.Size(70, 20);
            this.radLabel176.Text = "结束LBA";
            // radTextBox218
            this.radTextBox218.Location = new System.Drawing.Point(82, 52);
            this.radTextBox218.Name = "radTextBox218";
            this.radTextBox218.Size = new System.Drawing.Size(130, 22);
            // radButton65
            this.radButton65.Location = new System.Drawing.Point(218, 50);
            this.radButton65.Name = "radButton65";
            this.radButton65.Size = new System.Drawing.Size(72, 26);
            this.radButton65.Text = "最大";
            this.radButton65.Click += new System.EventHandler(this.radButton65_Click);
            // radLabel173
            this.radLabel173.Location = new System.Drawing.Point(10, 82);
            this.radLabel173.Name = "radLabel173";
            this.radLabel173.Size = new System.Drawing.Size(70, 20);
            this.radLabel173.Text = "块大小";
            // radDropDownList13
            this.radDropDownList13.Items.AddRange(new object[] {
            "16",
            "32",
            "64",
            "128",
            "255",
            "256"});
            this.radDropDownList13.Location = new System.Drawing.Point(82, 80);
            this.radDropDownList13.Name = "radDropDownList13";
            this.radDropDownList13.Size = new System.Drawing.Size(130, 22);
            this.radDropDownList13.Text = "255";
            // radButton156
            this.radButton156.Location = new System.Drawing.Point(10, 114);
            this.radButton156.Name = "radButton156";
            this.radButton156.Size = new System.Drawing.Size(88, 26);
            this.radButton156.Text = "开始";
            this.radButton156.Click += new System.EventHandler(this.radButton156_Click);
            // radButton66
            this.radButton66.Location = new System.Drawing.Point(104, 114);
            this.radButton66.Enabled = false;
            this.radButton66.Name = "radButton66";
            this.radButton66.Size = new System.Drawing.Size(88, 26);
            this.radButton66.Text = "暂停";
            this.radButton66.Click += new System.EventHandler(this.radButton66_Click);
            // radButton157
            this.radButton157.Location = new System.Drawing.Point(198, 114);
            this.radButton157.Name = "radButton157";
            this.radButton157.Size = new System.Drawing.Size(88, 26);
            this.radButton157.Text = "停止";
            this.radButton157.Click += new System.EventHandler(this.radButton157_Click);
            // radGroupBox99
            this.radGroupBox99.Controls.Add(this.radLabel174);
            this.radGroupBox99.Controls.Add(this.radSpinEditor2);
            this.radGroupBox99.Controls.Add(this.radTextBox220);
            this.radGroupBox99.Controls.Add(this.radSpinEditor3);
            this.radGroupBox99.Controls.Add(this.radTextBox221);
            this.radGroupBox99.Controls.Add(this.radSpinEditor4);
            this.radGroupBox99.Controls.Add(this.radTextBox222);
            this.radGroupBox99.Controls.Add(this.radSpinEditor5);
            this.radGroupBox99.Controls.Add(this.radTextBox223);
            this.radGroupBox99.Controls.Add(this.radSpinEditor6);
            this.radGroupBox99.Controls.Add(this.radTextBox224);
            this.radGroupBox99.Controls.Add(this.radLabel7);
            this.radGroupBox99.Controls.Add(this.radTextBox48);
            this.radGroupBox99.Controls.Add(this.radLabel29);
            this.radGroupBox99.Controls.Add(this.radSpinEditor7);
            this.radGroupBox99.Controls.Add(this.radLabel399);
            this.radGroupBox99.Controls.Add(this.radTextBox225);
            this.radGroupBox99.Controls.Add(this.radLabel405);
            this.radGroupBox99.Controls.Add(this.radTextBox226);
            this.radGroupBox99.Controls.Add(this.radLabel400);
            this.radGroupBox99.Controls.Add(this.radTextBox227);
            this.radGroupBox99.Controls.Add(this.radLabel401);
            this.radGroupBox99.Controls.Add(this.radTextBox228);
            this.radGroupBox99.Controls.Add(this.radLabel402);
            this.radGroupBox99.Controls.Add(this.radTextBox229);
            this.radGroupBox99.Controls.Add(this.radLabel404);
            this.radGroupBox99.Controls.Add(this.radTextBox230);
            this.radGroupBox99.Location = new System.Drawing.Point(6, 158);
            this.radGroupBox99.Name = "radGroupBox99";
            this.radGroupBox99.Size = new System.Drawing.Size(300, 416);
            this.radGroupBox99.Text = "响应时间 (ms) / 错误";
            // radLabel174
            this.radLabel174.Location = new System.Drawing.Point(10, 22);
            this.radLabel174.Name = "radLabel174";
            this.radLabel174.Size = new System.Drawing.Size(272, 20);
            this.radLabel174.Text = "响应时间低于 (ms)          次数";
            // radSpinEditor2
            this.radSpinEditor2.Location = new System.Drawing.Point(10, 46);
            this.radSpinEditor2.Maximum = 60000;
            this.radSpinEditor2.Value = 5;
            this.radSpinEditor2.Name = "radSpinEditor2";
            this.radSpinEditor2.Size = new System.Drawing.Size(112, 22);
            this.radSpinEditor2.ValueChanged += new System.EventHandler(this.radSpinEditor2_ValueChanged);
            // radTextBox220
            this.radTextBox220.Location = new System.Drawing.Point(132, 46);
            this.radTextBox220.Name = "radTextBox220";
            this.radTextBox220.Size = new System.Drawing.Size(150, 22);
            // radSpinEditor3
            this.radSpinEditor3.Location = new System.Drawing.Point(10, 74);
            this.radSpinEditor3.Maximum = 60000;
            this.radSpinEditor3.Value = 20;
            this.radSpinEditor3.Name = "radSpinEditor3";
            this.radSpinEditor3.Size = new System.Drawing.Size(112, 22);
            this.radSpinEditor3.ValueChanged += new System.EventHandler(this.radSpinEditor3_ValueChanged);
            // radTextBox221
            this.radTextBox221.Location = new System.Drawing.Point(132, 74);
            this.radTextBox221.Name = "radTextBox221";
            this.radTextBox221.Size = new System.Drawing.Size(150, 22);
            // radSpinEditor4
            this.radSpinEditor4.Location = new System.Drawing.Point(10, 102);
            this.radSpinEditor4.Maximum = 60000;
            this.radSpinEditor4.Value = 50;
            this.radSpinEditor4.Name = "radSpinEditor4";
            this.radSpinEditor4.Size = new System.Drawing.Size(112, 22);
            this.radSpinEditor4.ValueChanged += new System.EventHandler(this.radSpinEditor4_ValueChanged);
            // radTextBox222
            this.radTextBox222.Location = new System.Drawing.Point(132, 102);
            this.radTextBox222.Name = "radTextBox222";
            this.radTextBox222.Size = new System.Drawing.Size(150, 22);
            // radSpinEditor5
            this.radSpinEditor5.Location = new System.Drawing.Point(10, 130);
            this.radSpinEditor5.Maximum = 60000;
            this.radSpinEditor5.Value = 150;
            this.radSpinEditor5.Name = "radSpinEditor5";
            this.radSpinEditor5.Size = new System.Drawing.Size(112, 22);
            this.radSpinEditor5.ValueChanged += new System.EventHandler(this.radSpinEditor5_ValueChanged);
            // radTextBox223
            this.radTextBox223.Location = new System.Drawing.Point(132, 130);
            this.radTextBox223.Name = "radTextBox223";
            this.radTextBox223.Size = new System.Drawing.Size(150, 22);
            // radSpinEditor6
            this.radSpinEditor6.Location = new System.Drawing.Point(10, 158);
            this.radSpinEditor6.Maximum = 60000;
            this.radSpinEditor6.Value = 500;
            this.radSpinEditor6.Name = "radSpinEditor6";
            this.radSpinEditor6.Size = new System.Drawing.Size(112, 22);
            this.radSpinEditor6.ValueChanged += new System.EventHandler(this.radSpinEditor6_ValueChanged);
            // radTextBox224
            this.radTextBox224.Location = new System.Drawing.Point(132, 158);
            this.radTextBox224.Name = "radTextBox224";
            this.radTextBox224.Size = new System.Drawing.Size(150, 22);
            // radLabel7
            this.radLabel7.Location = new System.Drawing.Point(10, 188);
            this.radLabel7.Name = "radLabel7";
            this.radLabel7.Size = new System.Drawing.Size(112, 20);
            this.radLabel7.Text = "更慢";
            // radTextBox48
            this.radTextBox48.Location = new System.Drawing.Point(132, 186);
            this.radTextBox48.Name = "radTextBox48";
            this.radTextBox48.Size = new System.Drawing.Size(150, 22);
            // radLabel29
            this.radLabel29.Location = new System.Drawing.Point(10, 216);
            this.radLabel29.Name = "radLabel29";
            this.radLabel29.Size = new System.Drawing.Size(112, 20);
            this.radLabel29.Text = "超时 (ms)";
            // radSpinEditor7
            this.radSpinEditor7.Location = new System.Drawing.Point(132, 214);
            this.radSpinEditor7.Maximum = 60000;
            this.radSpinEditor7.Value = 3000;
            this.radSpinEditor7.Name = "radSpinEditor7";
            this.radSpinEditor7.Size = new System.Drawing.Size(150, 22);
            this.radSpinEditor7.ValueChanged += new System.EventHandler(this.radSpinEditor7_ValueChanged);
            // radLabel399
            this.radLabel399.Location = new System.Drawing.Point(10, 250);
            this.radLabel399.Name = "radLabel399";
            this.radLabel399.Size = new System.Drawing.Size(112, 20);
            this.radLabel399.Text = "AMNF";
            // radTextBox225
            this.radTextBox225.Location = new System.Drawing.Point(132, 248);
            this.radTextBox225.Name = "radTextBox225";
            this.radTextBox225.Size = new System.Drawing.Size(150, 22);
            // radLabel405
            this.radLabel405.Location = new System.Drawing.Point(10, 278);
            this.radLabel405.Name = "radLabel405";
            this.radLabel405.Size = new System.Drawing.Size(112, 20);
            this.radLabel405.Text = "ICRC";
            // radTextBox226
            this.radTextBox226.Location = new System.Drawing.Point(132, 276);
            this.radTextBox226.Name = "radTextBox226";
            this.radTextBox226.Size = new System.Drawing.Size(150, 22);
            // radLabel400
            this.radLabel400.Location = new System.Drawing.Point(10, 306);
            this.radLabel400.Name = "radLabel400";
            this.radLabel400.Size = new System.Drawing.Size(112, 20);
            this.radLabel400.Text = "CC";
            // radTextBox227
            this.radTextBox227.Location = new System.Drawing.Point(132, 304);
            this.radTextBox227.Name = "radTextBox227";
            this.radTextBox227.Size = new System.Drawing.Size(150, 22);
            // radLabel401
            this.radLabel401.Location = new System.Drawing.Point(10, 334);
            this.radLabel401.Name = "radLabel401";
            this.radLabel401.Size = new System.Drawing.Size(112, 20);
            this.radLabel401.Text = "ABRT";
            // radTextBox228
            this.radTextBox228.Location = new System.Drawing.Point(132, 332);
            this.radTextBox228.Name = "radTextBox228";
            this.radTextBox228.Size = new System.Drawing.Size(150, 22);
            // radLabel402
            this.radLabel402.Location = new System.Drawing.Point(10, 362);
            this.radLabel402.Name = "radLabel402";
            this.radLabel402.Size = new System.Drawing.Size(112, 20);
            this.radLabel402.Text = "IDNF";
            // radTextBox229
            this.radTextBox229.Location = new System.Drawing.Point(132, 360);
            this.radTextBox229.Name = "radTextBox229";
            this.radTextBox229.Size = new System.Drawing.Size(150, 22);
            // radLabel404
            this.radLabel404.Location = new System.Drawing.Point(10, 390);
            this.radLabel404.Name = "radLabel404";
            this.radLabel404.Size = new System.Drawing.Size(112, 20);
            this.radLabel404.Text = "UNC";
            // radTextBox230
            this.radTextBox230.Location = new System.Drawing.Point(132, 388);
            this.radTextBox230.Name = "radTextBox230";
            this.radTextBox230.Size = new System.Drawing.Size(150, 22);
            // radGroupBox103
            this.radGroupBox103.Controls.Add(this.chart1);
            this.radGroupBox103.Controls.Add(this.radProgressBar4);
            this.radGroupBox103.Controls.Add(this.radLabel403);
            this.radGroupBox103.Controls.Add(this.label2);
            this.radGroupBox103.Controls.Add(this.label3);
            this.radGroupBox103.Controls.Add(this.label4);
            this.radGroupBox103.Controls.Add(this.label5);
            this.radGroupBox103.Location = new System.Drawing.Point(312, 4);
            this.radGroupBox103.Name = "radGroupBox103";
            this.radGroupBox103.Size = new System.Drawing.Size(698, 330);
            this.radGroupBox103.Text = "速度 (MB/s)";
            // chart1
            chartArea1.Name = "ChartArea1";
            this.chart1.Name = "chart1";
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series1.Name = "Series1";
            series1.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.DateTime;
            this.chart1.ChartAreas.Add(chartArea1);
            this.chart1.Series.Add(series1);
            this.chart1.Location = new System.Drawing.Point(10, 22);
            this.chart1.Size = new System.Drawing.Size(678, 230);
            // radProgressBar4
            this.radProgressBar4.Location = new System.Drawing.Point(10, 258);
            this.radProgressBar4.Name = "radProgressBar4";
            this.radProgressBar4.Size = new System.Drawing.Size(678, 22);
            // radLabel403
            this.radLabel403.Location = new System.Drawing.Point(10, 284);
            this.radLabel403.Name = "radLabel403";
            this.radLabel403.Size = new System.Drawing.Size(678, 20);
            this.radLabel403.Text = "用时                          当前LBA                       剩余LBA                       预计剩余时间";
            // label2
            this.label2.Location = new System.Drawing.Point(10, 306);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(160, 20);
            this.label2.Text = "";
            // label3
            this.label3.Location = new System.Drawing.Point(180, 306);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(160, 20);
            this.label3.Text = "";
            // label4
            this.label4.Location = new System.Drawing.Point(350, 306);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(160, 20);
            this.label4.Text = "";
            // label5
            this.label5.Location = new System.Drawing.Point(520, 306);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(160, 20);
            this.label5.Text = "";
            // radGroupBox104
            this.radGroupBox104.Controls.Add(this.radGridView18);
            this.radGroupBox104.Location = new System.Drawing.Point(312, 338);
            this.radGroupBox104.Name = "radGroupBox104";
            this.radGroupBox104.Size = new System.Drawing.Size(698, 236);
            this.radGroupBox104.Text = "错误 LBA";
            // radGridView18
            this.radGridView18.MasterTemplate.AllowAddNewRow = false;
            this.radGridView18.DataSource = this.dataTable7;
            this.radGridView18.Location = new System.Drawing.Point(10, 22);
            this.radGridView18.Name = "radGridView18";
            this.radGridView18.Size = new System.Drawing.Size(678, 204);
            // radSplitButton3
            this.radSplitButton3.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radMenuButtonItem11,
            this.radMenuButtonItem15,
            this.radMenuButtonItem16,
            this.radMenuButtonItem17});
            this.radSplitButton3.Location = new System.Drawing.Point(6, 6);
            this.radSplitButton3.Name = "radSplitButton3";
            this.radSplitButton3.Size = new System.Drawing.Size(200, 26);
            this.radSplitButton3.Text = "ARCO 日志";
            // radMenuButtonItem11
            this.radMenuButtonItem11.Name = "radMenuButtonItem11";
            this.radMenuButtonItem11.Text = "VKFCI 磁头检验结果";
            this.radMenuButtonItem11.Click += new System.EventHandler(this.radMenuButtonItem11_Click);
            // radMenuButtonItem15
            this.radMenuButtonItem15.Name = "radMenuButtonItem15";
            this.radMenuButtonItem15.Text = "读写间隙校准结果";
            this.radMenuButtonItem15.Click += new System.EventHandler(this.radMenuButtonItem15_Click_1);
            // radMenuButtonItem16
            this.radMenuButtonItem16.Name = "radMenuButtonItem16";
            this.radMenuButtonItem16.Text = "TPI 校准结果";
            this.radMenuButtonItem16.Click += new System.EventHandler(this.radMenuButtonItem16_Click);
            // radMenuButtonItem17
            this.radMenuButtonItem17.Name = "radMenuButtonItem17";
            this.radMenuButtonItem17.Text = "通信日志";
            this.radMenuButtonItem17.Click += new System.EventHandler(this.radMenuButtonItem17_Click);
            // radButton2
            this.radButton2.Location = new System.Drawing.Point(6, 6);
            this.radButton2.Name = "radButton2";
            this.radButton2.Size = new System.Drawing.Size(140, 26);
            this.radButton2.Text = "解出CF映像模块";
            this.radButton2.Click += new System.EventHandler(this.radButton2_Click_1);
            // radButton67
            this.radButton67.Location = new System.Drawing.Point(152, 6);
            this.radButton67.Name = "radButton67";
            this.radButton67.Size = new System.Drawing.Size(140, 26);
            this.radButton67.Text = "生成CF固件";
            this.radButton67.Click += new System.EventHandler(this.radButton67_Click);
            // radButton68
            this.radButton68.Location = new System.Drawing.Point(298, 6);
            this.radButton68.Name = "radButton68";
            this.radButton68.Size = new System.Drawing.Size(140, 26);
            this.radButton68.Text = "生成CE固件";
            this.radButton68.Click += new System.EventHandler(this.radButton68_Click);
            // radButton69
            this.radButton69.Location = new System.Drawing.Point(444, 6);
            this.radButton69.Name = "radButton69";
            this.radButton69.Size = new System.Drawing.Size(140, 26);
            this.radButton69.Text = "执行DMPTM";
            this.radButton69.Click += new System.EventHandler(this.radButton69_Click);
            // radLabel1
            this.radLabel1.Location = new System.Drawing.Point(600, 10);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(40, 20);
            this.radLabel1.Text = "型号";
            // radMultiColumnComboBox3
            this.radMultiColumnComboBox3.Location = new System.Drawing.Point(642, 8);
            this.radMultiColumnComboBox3.Name = "radMultiColumnComboBox3";
            this.radMultiColumnComboBox3.Size = new System.Drawing.Size(200, 22);
            this.radMultiColumnComboBox3.Initialized += new System.EventHandler(this.radMultiColumnComboBox3_Initialized);
            // radListView11
            this.radListView11.Columns.AddRange(new Telerik.WinControls.UI.ListViewDetailColumn[] {
            new Telerik.WinControls.UI.ListViewDetailColumn("Column 0", "序号"),
            new Telerik.WinControls.UI.ListViewDetailColumn("Column 1", "类型"),
            new Telerik.WinControls.UI.ListViewDetailColumn("Column 2", "ID"),
            new Telerik.WinControls.UI.ListViewDetailColumn("Column 3", "长度"),
            new Telerik.WinControls.UI.ListViewDetailColumn("Column 4", "大小"),
            new Telerik.WinControls.UI.ListViewDetailColumn("Column 5", "偏移"),
            new Telerik.WinControls.UI.ListViewDetailColumn("Column 6", "版本")});
            this.radListView11.Columns[0].Width = 60F;
            this.radListView11.Columns[1].Width = 60F;
            this.radListView11.Columns[2].Width = 80F;
            this.radListView11.Columns[3].Width = 80F;
            this.radListView11.Columns[4].Width = 100F;
            this.radListView11.Columns[5].Width = 100F;
            this.radListView11.Columns[6].Width = 300F;
            this.radListView11.ViewType = Telerik.WinControls.UI.ListViewType.DetailsView;
            this.radListView11.Location = new System.Drawing.Point(6, 38);
            this.radListView11.Name = "radListView11";
            this.radListView11.Size = new System.Drawing.Size(1004, 200);
            // hexEdit1
            this.hexEdit1.Location = new System.Drawing.Point(6, 244);
            this.hexEdit1.Name = "hexEdit1";
            this.hexEdit1.Size = new System.Drawing.Size(1004, 330);
            // radLabel407
            this.radLabel407.Location = new System.Drawing.Point(6, 10);
            this.radLabel407.Name = "radLabel407";
            this.radLabel407.Size = new System.Drawing.Size(70, 20);
            this.radLabel407.Text = "模块文件夹";
            // radTextBox12
            this.radTextBox12.Location = new System.Drawing.Point(80, 8);
            this.radTextBox12.Name = "radTextBox12";
            this.radTextBox12.Size = new System.Drawing.Size(500, 22);
            // radButton93
            this.radButton93.Location = new System.Drawing.Point(586, 6);
            this.radButton93.Name = "radButton93";
            this.radButton93.Size = new System.Drawing.Size(100, 26);
            this.radButton93.Text = "选择...";
            this.radButton93.Click += new System.EventHandler(this.radButton93_Click);
            // radLabel408
            this.radLabel408.Location = new System.Drawing.Point(6, 40);
            this.radLabel408.Name = "radLabel408";
            this.radLabel408.Size = new System.Drawing.Size(70, 20);
            this.radLabel408.Text = "模板";
            // radTextBox13
            this.radTextBox13.Location = new System.Drawing.Point(80, 38);
            this.radTextBox13.Name = "radTextBox13";
            this.radTextBox13.Size = new System.Drawing.Size(500, 22);
            // radButton94
            this.radButton94.Location = new System.Drawing.Point(586, 36);
            this.radButton94.Name = "radButton94";
            this.radButton94.Size = new System.Drawing.Size(100, 26);
            this.radButton94.Text = "选择...";
            this.radButton94.Click += new System.EventHandler(this.radButton94_Click);
            // radButton90
            this.radButton90.Location = new System.Drawing.Point(6, 70);
            this.radButton90.Name = "radButton90";
            this.radButton90.Size = new System.Drawing.Size(130, 26);
            this.radButton90.Text = "按模板检查";
            this.radButton90.Click += new System.EventHandler(this.radButton90_Click);
            // radButton91
            this.radButton91.Location = new System.Drawing.Point(142, 70);
            this.radButton91.Enabled = false;
            this.radButton91.Name = "radButton91";
            this.radButton91.Size = new System.Drawing.Size(130, 26);
            this.radButton91.Text = "保存为模板";
            this.radButton91.Click += new System.EventHandler(this.radButton91_Click);
            // radButton92
            this.radButton92.Location = new System.Drawing.Point(278, 70);
            this.radButton92.Name = "radButton92";
            this.radButton92.Size = new System.Drawing.Size(130, 26);
            this.radButton92.Text = "载入Test.xml";
            this.radButton92.Click += new System.EventHandler(this.radButton92_Click);
            // radButton95
            this.radButton95.Location = new System.Drawing.Point(414, 70);
            this.radButton95.Name = "radButton95";
            this.radButton95.Size = new System.Drawing.Size(130, 26);
            this.radButton95.Text = "列出映像模块";
            this.radButton95.Click += new System.EventHandler(this.radButton95_Click);
            // radButton96
            this.radButton96.Location = new System.Drawing.Point(550, 70);
            this.radButton96.Enabled = false;
            this.radButton96.Name = "radButton96";
            this.radButton96.Size = new System.Drawing.Size(130, 26);
            this.radButton96.Text = "解出映像模块";
            this.radButton96.Click += new System.EventHandler(this.radButton96_Click);
            // radGridView3
            this.radGridView3.MasterTemplate.AllowAddNewRow = false;
            this.radGridView3.DataSource = this.dataTable9;
            this.radGridView3.Location = new System.Drawing.Point(6, 102);
            this.radGridView3.Name = "radGridView3";
            this.radGridView3.Size = new System.Drawing.Size(1004, 472);
            // radGroupBox18
            this.radGroupBox18.Controls.Add(this.radLabel53);
            this.radGroupBox18.Controls.Add(this.radTextBox28);
            this.radGroupBox18.Controls.Add(this.radLabel54);
            this.radGroupBox18.Controls.Add(this.radTextBox30);
            this.radGroupBox18.Controls.Add(this.radLabel55);
            this.radGroupBox18.Controls.Add(this.radTextBox31);
            this.radGroupBox18.Controls.Add(this.radLabel58);
            this.radGroupBox18.Controls.Add(this.radTextBox32);
            this.radGroupBox18.Controls.Add(this.radLabel63);
            this.radGroupBox18.Controls.Add(this.radTextBox33);
            this.radGroupBox18.Controls.Add(this.radLabel59);
            this.radGroupBox18.Controls.Add(this.radTextBox34);
            this.radGroupBox18.Controls.Add(this.radLabel65);
            this.radGroupBox18.Controls.Add(this.radTextBox35);
            this.radGroupBox18.Controls.Add(this.radLabel370);
            this.radGroupBox18.Controls.Add(this.radTextBox36);
            this.radGroupBox18.Controls.Add(this.radLabel57);
            this.radGroupBox18.Controls.Add(this.radTextBox37);
            this.radGroupBox18.Controls.Add(this.radLabel387);
            this.radGroupBox18.Controls.Add(this.radTextBox185);
            this.radGroupBox18.Controls.Add(this.radLabel391);
            this.radGroupBox18.Controls.Add(this.radTextBox189);
            this.radGroupBox18.Controls.Add(this.radLabel388);
            this.radGroupBox18.Controls.Add(this.radTextBox190);
            this.radGroupBox18.Controls.Add(this.radLabel389);
            this.radGroupBox18.Controls.Add(this.radTextBox191);
            this.radGroupBox18.Controls.Add(this.radLabel390);
            this.radGroupBox18.Controls.Add(this.radTextBox192);
            this.radGroupBox18.Controls.Add(this.radLabel393);
            this.radGroupBox18.Controls.Add(this.radTextBox193);
            this.radGroupBox18.Controls.Add(this.radLabel392);
            this.radGroupBox18.Controls.Add(this.radTextBox194);
            this.radGroupBox18.Controls.Add(this.radLabel395);
            this.radGroupBox18.Controls.Add(this.radTextBox195);
            this.radGroupBox18.Controls.Add(this.radLabel67);
            this.radGroupBox18.Controls.Add(this.radTextBox211);
            this.radGroupBox18.Controls.Add(this.radButton11);
            this.radGroupBox18.Location = new System.Drawing.Point(6, 4);
            this.radGroupBox18.Name = "radGroupBox18";
            this.radGroupBox18.Size = new System.Drawing.Size(1004, 300);
            this.radGroupBox18.Text = "PST 状态";
            // radLabel53
            this.radLabel53.Location = new System.Drawing.Point(10, 28);
            this.radLabel53.Name = "radLabel53";
            this.radLabel53.Size = new System.Drawing.Size(160, 20);
            this.radLabel53.Text = "PTMId";
            // radTextBox28
            this.radTextBox28.Location = new System.Drawing.Point(172, 26);
            this.radTextBox28.Name = "radTextBox28";
            this.radTextBox28.Size = new System.Drawing.Size(140, 22);
            // radLabel54
            this.radLabel54.Location = new System.Drawing.Point(10, 60);
            this.radLabel54.Name = "radLabel54";
            this.radLabel54.Size = new System.Drawing.Size(160, 20);
            this.radLabel54.Text = "TestId";
            // radTextBox30
            this.radTextBox30.Location = new System.Drawing.Point(172, 58);
            this.radTextBox30.Name = "radTextBox30";
            this.radTextBox30.Size = new System.Drawing.Size(140, 22);
            // radLabel55
            this.radLabel55.Location = new System.Drawing.Point(10, 92);
            this.radLabel55.Name = "radLabel55";
            this.radLabel55.Size = new System.Drawing.Size(160, 20);
            this.radLabel55.Text = "ActionCode";
            // radTextBox31
            this.radTextBox31.Location = new System.Drawing.Point(172, 90);
            this.radTextBox31.Name = "radTextBox31";
            this.radTextBox31.Size = new System.Drawing.Size(140, 22);
            // radLabel58
            this.radLabel58.Location = new System.Drawing.Point(10, 124);
            this.radLabel58.Name = "radLabel58";
            this.radLabel58.Size = new System.Drawing.Size(160, 20);
            this.radLabel58.Text = "ExtErrCode";
            // radTextBox32
            this.radTextBox32.Location = new System.Drawing.Point(172, 122);
            this.radTextBox32.Name = "radTextBox32";
            this.radTextBox32.Size = new System.Drawing.Size(140, 22);
            // radLabel63
            this.radLabel63.Location = new System.Drawing.Point(10, 156);
            this.radLabel63.Name = "radLabel63";
            this.radLabel63.Size = new System.Drawing.Size(160, 20);
            this.radLabel63.Text = "ActionStatus";
            // radTextBox33
            this.radTextBox33.Location = new System.Drawing.Point(172, 154);
            this.radTextBox33.Name = "radTextBox33";
            this.radTextBox33.Size = new System.Drawing.Size(140, 22);
            // radLabel59
            this.radLabel59.Location = new System.Drawing.Point(10, 188);
            this.radLabel59.Name = "radLabel59";
            this.radLabel59.Size = new System.Drawing.Size(160, 20);
            this.radLabel59.Text = "PTM";
            // radTextBox34
            this.radTextBox34.Location = new System.Drawing.Point(172, 186);
            this.radTextBox34.Name = "radTextBox34";
            this.radTextBox34.Size = new System.Drawing.Size(140, 22);
            // radLabel65
            this.radLabel65.Location = new System.Drawing.Point(340, 28);
            this.radLabel65.Name = "radLabel65";
            this.radLabel65.Size = new System.Drawing.Size(160, 20);
            this.radLabel65.Text = "CurrentStatu2";
            // radTextBox35
            this.radTextBox35.Location = new System.Drawing.Point(502, 26);
            this.radTextBox35.Name = "radTextBox35";
            this.radTextBox35.Size = new System.Drawing.Size(140, 22);
            // radLabel370
            this.radLabel370.Location = new System.Drawing.Point(340, 60);
            this.radLabel370.Name = "radLabel370";
            this.radLabel370.Size = new System.Drawing.Size(160, 20);
            this.radLabel370.Text = "CurZone";
            // radTextBox36
            this.radTextBox36.Location = new System.Drawing.Point(502, 58);
            this.radTextBox36.Name = "radTextBox36";
            this.radTextBox36.Size = new System.Drawing.Size(140, 22);
            // radLabel57
            this.radLabel57.Location = new System.Drawing.Point(340, 92);
            this.radLabel57.Name = "radLabel57";
            this.radLabel57.Size = new System.Drawing.Size(160, 20);
            this.radLabel57.Text = "CurLBA";
            // radTextBox37
            this.radTextBox37.Location = new System.Drawing.Point(502, 90);
            this.radTextBox37.Name = "radTextBox37";
            this.radTextBox37.Size = new System.Drawing.Size(140, 22);
            // radLabel387
            this.radLabel387.Location = new System.Drawing.Point(340, 124);
            this.radLabel387.Name = "radLabel387";
            this.radLabel387.Size = new System.Drawing.Size(160, 20);
            this.radLabel387.Text = "CurVirCyl";
            // radTextBox185
            this.radTextBox185.Location = new System.Drawing.Point(502, 122);
            this.radTextBox185.Name = "radTextBox185";
            this.radTextBox185.Size = new System.Drawing.Size(140, 22);
            // radLabel391
            this.radLabel391.Location = new System.Drawing.Point(340, 156);
            this.radLabel391.Name = "radLabel391";
            this.radLabel391.Size = new System.Drawing.Size(160, 20);
            this.radLabel391.Text = "CurVirHead";
            // radTextBox189
            this.radTextBox189.Location = new System.Drawing.Point(502, 154);
            this.radTextBox189.Name = "radTextBox189";
            this.radTextBox189.Size = new System.Drawing.Size(140, 22);
            // radLabel388
            this.radLabel388.Location = new System.Drawing.Point(340, 188);
            this.radLabel388.Name = "radLabel388";
            this.radLabel388.Size = new System.Drawing.Size(160, 20);
            this.radLabel388.Text = "BGProgress";
            // radTextBox190
            this.radTextBox190.Location = new System.Drawing.Point(502, 186);
            this.radTextBox190.Name = "radTextBox190";
            this.radTextBox190.Size = new System.Drawing.Size(140, 22);
            // radLabel389
            this.radLabel389.Location = new System.Drawing.Point(670, 28);
            this.radLabel389.Name = "radLabel389";
            this.radLabel389.Size = new System.Drawing.Size(160, 20);
            this.radLabel389.Text = "StatusFlg1";
            // radTextBox191
            this.radTextBox191.Location = new System.Drawing.Point(832, 26);
            this.radTextBox191.Name = "radTextBox191";
            this.radTextBox191.Size = new System.Drawing.Size(140, 22);
            // radLabel390
            this.radLabel390.Location = new System.Drawing.Point(670, 60);
            this.radLabel390.Name = "radLabel390";
            this.radLabel390.Size = new System.Drawing.Size(160, 20);
            this.radLabel390.Text = "CurTest";
            // radTextBox192
            this.radTextBox192.Location = new System.Drawing.Point(832, 58);
            this.radTextBox192.Name = "radTextBox192";
            this.radTextBox192.Size = new System.Drawing.Size(140, 22);
            // radLabel393
            this.radLabel393.Location = new System.Drawing.Point(670, 92);
            this.radLabel393.Name = "radLabel393";
            this.radLabel393.Size = new System.Drawing.Size(160, 20);
            this.radLabel393.Text = "LastLanranexCmdStatus";
            // radTextBox193
            this.radTextBox193.Location = new System.Drawing.Point(832, 90);
            this.radTextBox193.Name = "radTextBox193";
            this.radTextBox193.Size = new System.Drawing.Size(140, 22);
            // radLabel392
            this.radLabel392.Location = new System.Drawing.Point(670, 124);
            this.radLabel392.Name = "radLabel392";
            this.radLabel392.Size = new System.Drawing.Size(160, 20);
            this.radLabel392.Text = "Dbs";
            // radTextBox194
            this.radTextBox194.Location = new System.Drawing.Point(832, 122);
            this.radTextBox194.Name = "radTextBox194";
            this.radTextBox194.Size = new System.Drawing.Size(140, 22);
            // radLabel395
            this.radLabel395.Location = new System.Drawing.Point(670, 156);
            this.radLabel395.Name = "radLabel395";
            this.radLabel395.Size = new System.Drawing.Size(160, 20);
            this.radLabel395.Text = "DbsPar";
            // radTextBox195
            this.radTextBox195.Location = new System.Drawing.Point(832, 154);
            this.radTextBox195.Name = "radTextBox195";
            this.radTextBox195.Size = new System.Drawing.Size(140, 22);
            // radLabel67
            this.radLabel67.Location = new System.Drawing.Point(670, 188);
            this.radLabel67.Name = "radLabel67";
            this.radLabel67.Size = new System.Drawing.Size(160, 20);
            this.radLabel67.Text = "CurSvoCyl";
            // radTextBox211
            this.radTextBox211.Location = new System.Drawing.Point(832, 186);
            this.radTextBox211.Name = "radTextBox211";
            this.radTextBox211.Size = new System.Drawing.Size(140, 22);
            // radButton11
            this.radButton11.Location = new System.Drawing.Point(10, 226);
            this.radButton11.Name = "radButton11";
            this.radButton11.Size = new System.Drawing.Size(120, 26);
            this.radButton11.Text = "刷新状态";
            this.radButton11.Click += new System.EventHandler(this.radButton11_Click);
            // openFileDialog1
            this.openFileDialog1.FileName = "";
            // timer1
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // timer2
            this.timer2.Interval = 1000;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // Form1
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1280, 800);
            this.Controls.Add(this.radTitleBar1);
            this.Controls.Add(this.radPageView1);
            this.Controls.Add(this.radGroupBox1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.radButton27);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "NORVENOR";
            ((System.ComponentModel.ISupportInitialize)(this.radGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radMultiColumnComboBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radMultiColumnComboBox3)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
