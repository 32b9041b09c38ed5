using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace PolarFEM
{
	/// <summary>
	/// PolarFEM のメインフォーム (MDI の親ウィンドウ) です。
	/// 左に frm2～frm5 のパネル (MDI 子), 右に描画域 pictureBox1 (枠 pictureBox2), 上下左右に
	/// メニュー, ツールバー, ステータスバーを持ちます。
	/// </summary>
	public partial class Form1 : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;

		public Form2 frm2;
		public Form3 frm3;
		public Form4 frm4;
		public Form5 frm5;
		public Form6 frm6;
		public Form7 frm7;
		public Form8 frm8;
		public Form9 frm9;
		public Form10 frm10;
		public Form11 frm11;
		public Form12 frm12;
		public Form13 frm13;
		public Form14 frm14;
		public Form15 frm15;
		public Form16 frm16;
		public Form17 frm17;
		public Form18 frm18;
		public Form19 frm19;
		public Form20 frm20;
		public MDraw mdraw;
		public Model model;	// モデルのクラスのインスタンス化
		public Calc calc;
		public VPlot vplot;
		public Caution caution;
		public Mesh mesh;

		//描画用ビットマップとグラフィックス
		public System.Drawing.Bitmap modelbmp;		//モデル画面
		public System.Drawing.Bitmap plotbmp;		//計算結果プロット画面
		public System.Drawing.Bitmap selectbmp;		//領域選択のマスク
		public System.Drawing.Graphics mgrfx;		//pictureBox1 への描画 (印刷時はプリンタ)
		public System.Drawing.Graphics sgrfx;		//selectbmp への描画
		public System.Drawing.Image backimage;		//背景画像

		public System.Windows.Forms.MainMenu mainMenu1;
		public System.Windows.Forms.MenuItem menuItem1;
		public System.Windows.Forms.MenuItem menuItem68;
		public System.Windows.Forms.MenuItem menuItem69;
		public System.Windows.Forms.MenuItem menuItem18;
		public System.Windows.Forms.MenuItem menuItem3;
		public System.Windows.Forms.MenuItem menuItem5;
		public System.Windows.Forms.MenuItem menuItem6;
		public System.Windows.Forms.MenuItem menuItem21;
		public System.Windows.Forms.MenuItem menuItem19;
		public System.Windows.Forms.MenuItem menuItem20;
		public System.Windows.Forms.MenuItem menuItem58;
		public System.Windows.Forms.MenuItem menuItem87;
		public System.Windows.Forms.MenuItem menuItem92;
		public System.Windows.Forms.MenuItem menuItem46;
		public System.Windows.Forms.MenuItem menuItem23;
		public System.Windows.Forms.MenuItem menuItem48;
		public System.Windows.Forms.MenuItem menuItem49;
		public System.Windows.Forms.MenuItem menuItem31;
		public System.Windows.Forms.MenuItem menuItem78;
		public System.Windows.Forms.MenuItem menuItem79;
		public System.Windows.Forms.MenuItem menuItem80;
		public System.Windows.Forms.MenuItem menuItem47;
		public System.Windows.Forms.MenuItem menuItem42;
		public System.Windows.Forms.MenuItem menuItem4;
		public System.Windows.Forms.MenuItem menuItem10;
		public System.Windows.Forms.MenuItem menuItem43;
		public System.Windows.Forms.MenuItem menuItem12;
		public System.Windows.Forms.MenuItem menuItem13;
		public System.Windows.Forms.MenuItem menuItem14;
		public System.Windows.Forms.MenuItem menuItem15;
		public System.Windows.Forms.MenuItem menuItem25;
		public System.Windows.Forms.MenuItem menuItem26;
		public System.Windows.Forms.MenuItem menuItem33;
		public System.Windows.Forms.MenuItem menuItem34;
		public System.Windows.Forms.MenuItem menuItem45;
		public System.Windows.Forms.MenuItem menuItem17;
		public System.Windows.Forms.MenuItem menuItem2;
		public System.Windows.Forms.MenuItem menuItem44;
		public System.Windows.Forms.MenuItem menuItem8;
		public System.Windows.Forms.MenuItem menuItem29;
		public System.Windows.Forms.MenuItem menuItem51;
		public System.Windows.Forms.MenuItem menuItem30;
		public System.Windows.Forms.MenuItem menuItem35;
		public System.Windows.Forms.MenuItem menuItem22;
		public System.Windows.Forms.MenuItem menuItem60;
		public System.Windows.Forms.MenuItem menuItem41;
		public System.Windows.Forms.MenuItem menuItem32;
		public System.Windows.Forms.MenuItem menuItem40;
		public System.Windows.Forms.MenuItem menuItem57;
		public System.Windows.Forms.MenuItem menuItem39;
		public System.Windows.Forms.MenuItem menuItem62;
		public System.Windows.Forms.MenuItem menuItem86;
		public System.Windows.Forms.MenuItem menuItem81;
		public System.Windows.Forms.MenuItem menuItem82;
		public System.Windows.Forms.MenuItem menuItem83;
		public System.Windows.Forms.MenuItem menuItem84;
		public System.Windows.Forms.MenuItem menuItem85;
		public System.Windows.Forms.MenuItem menuItem64;
		public System.Windows.Forms.MenuItem menuItem71;
		public System.Windows.Forms.MenuItem menuItem66;
		public System.Windows.Forms.MenuItem menuItem63;
		public System.Windows.Forms.MenuItem menuItem36;
		public System.Windows.Forms.MenuItem menuItem74;
		public System.Windows.Forms.MenuItem menuItem9;
		public System.Windows.Forms.MenuItem menuItem91;
		public System.Windows.Forms.MenuItem menuItem73;
		public System.Windows.Forms.MenuItem menuItem24;
		public System.Windows.Forms.MenuItem menuItem27;
		public System.Windows.Forms.MenuItem menuItem28;
		public System.Windows.Forms.MenuItem menuItem7;
		public System.Windows.Forms.MenuItem menuItem11;
		public System.Windows.Forms.MenuItem menuItem76;
		public System.Windows.Forms.MenuItem menuItem75;
		public System.Windows.Forms.MenuItem menuItem70;
		public System.Windows.Forms.MenuItem menuItem77;
		public System.Windows.Forms.MenuItem menuItem53;
		public System.Windows.Forms.MenuItem menuItem59;
		public System.Windows.Forms.MenuItem menuItem61;
		public System.Windows.Forms.MenuItem menuItem37;
		public System.Windows.Forms.MenuItem menuItem93;
		public System.Windows.Forms.MenuItem menuItem67;
		public System.Windows.Forms.MenuItem menuItem65;
		public System.Windows.Forms.MenuItem menuItem95;
		public System.Windows.Forms.MenuItem menuItem89;
		public System.Windows.Forms.MenuItem menuItem90;
		public System.Windows.Forms.MenuItem menuItem16;
		public System.Windows.Forms.MenuItem menuItem97;
		public System.Windows.Forms.MenuItem menuItem94;
		public System.Windows.Forms.MenuItem menuItem54;
		public System.Windows.Forms.MenuItem menuItem55;
		public System.Windows.Forms.MenuItem menuItem88;
		public System.Windows.Forms.MenuItem menuItem99;
		public System.Windows.Forms.MenuItem menuItem50;
		public System.Windows.Forms.MenuItem menuItem72;
		public System.Windows.Forms.MenuItem menuItem52;
		public System.Windows.Forms.MenuItem menuItem96;
		public System.Windows.Forms.MenuItem menuItem98;
		public System.Windows.Forms.MenuItem menuItem100;
		public System.Windows.Forms.MenuItem menuItem56;
		public System.Windows.Forms.MenuItem menuItem101;
		public System.Windows.Forms.MenuItem menuItem38;
		public System.Windows.Forms.ToolBar toolBar1;
		public System.Windows.Forms.ToolBar toolBar2;
		public System.Windows.Forms.ToolBarButton toolBarButton1;
		public System.Windows.Forms.ToolBarButton toolBarButton2;
		public System.Windows.Forms.ToolBarButton toolBarButton3;
		public System.Windows.Forms.ToolBarButton toolBarButton4;
		public System.Windows.Forms.ToolBarButton toolBarButton23;
		public System.Windows.Forms.ToolBarButton toolBarButton6;
		public System.Windows.Forms.ToolBarButton toolBarButton7;
		public System.Windows.Forms.ToolBarButton toolBarButton37;
		public System.Windows.Forms.ToolBarButton toolBarButton8;
		public System.Windows.Forms.ToolBarButton toolBarButton10;
		public System.Windows.Forms.ToolBarButton toolBarButton11;
		public System.Windows.Forms.ToolBarButton toolBarButton24;
		public System.Windows.Forms.ToolBarButton toolBarButton25;
		public System.Windows.Forms.ToolBarButton toolBarButton42;
		public System.Windows.Forms.ToolBarButton toolBarButton43;
		public System.Windows.Forms.ToolBarButton toolBarButton27;
		public System.Windows.Forms.ToolBarButton toolBarButton28;
		public System.Windows.Forms.ToolBarButton toolBarButton38;
		public System.Windows.Forms.ToolBarButton toolBarButton40;
		public System.Windows.Forms.ToolBarButton toolBarButton41;
		public System.Windows.Forms.ToolBarButton toolBarButton45;
		public System.Windows.Forms.ToolBarButton toolBarButton30;
		public System.Windows.Forms.ToolBarButton toolBarButton29;
		public System.Windows.Forms.ToolBarButton toolBarButton32;
		public System.Windows.Forms.ToolBarButton toolBarButton36;
		public System.Windows.Forms.ToolBarButton toolBarButton39;
		public System.Windows.Forms.ToolBarButton toolBarButton34;
		public System.Windows.Forms.ImageList imageList1;
		public System.Windows.Forms.ContextMenu contextMenu1;
		public System.Windows.Forms.StatusBar statusBar1;
		public System.Windows.Forms.StatusBarPanel statusBarPanel4;
		public System.Windows.Forms.PictureBox pictureBox1;
		public System.Windows.Forms.PictureBox pictureBox2;
		public System.Windows.Forms.PictureBox pictureBox3;
		public System.Windows.Forms.PictureBox pictureBox6;
		public System.Windows.Forms.PictureBox pictureBox7;
		public System.Windows.Forms.PictureBox pictureBox8;
		public System.Windows.Forms.Label label5;
		public System.Windows.Forms.OpenFileDialog openFileDialog1;
		public System.Windows.Forms.SaveFileDialog saveFileDialog1;
		public System.Windows.Forms.PrintDialog printDialog1;
		public System.Drawing.Printing.PrintDocument printDocument1;
		public System.Windows.Forms.PrintPreviewDialog printPreviewDialog1;

		public Form1()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItem68 = new System.Windows.Forms.MenuItem();
			this.menuItem69 = new System.Windows.Forms.MenuItem();
			this.menuItem18 = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.menuItem5 = new System.Windows.Forms.MenuItem();
			this.menuItem6 = new System.Windows.Forms.MenuItem();
			this.menuItem21 = new System.Windows.Forms.MenuItem();
			this.menuItem19 = new System.Windows.Forms.MenuItem();
			this.menuItem20 = new System.Windows.Forms.MenuItem();
			this.menuItem58 = new System.Windows.Forms.MenuItem();
			this.menuItem87 = new System.Windows.Forms.MenuItem();
			this.menuItem92 = new System.Windows.Forms.MenuItem();
			this.menuItem46 = new System.Windows.Forms.MenuItem();
			this.menuItem23 = new System.Windows.Forms.MenuItem();
			this.menuItem48 = new System.Windows.Forms.MenuItem();
			this.menuItem49 = new System.Windows.Forms.MenuItem();
			this.menuItem31 = new System.Windows.Forms.MenuItem();
			this.menuItem78 = new System.Windows.Forms.MenuItem();
			this.menuItem79 = new System.Windows.Forms.MenuItem();
			this.menuItem80 = new System.Windows.Forms.MenuItem();
			this.menuItem47 = new System.Windows.Forms.MenuItem();
			this.menuItem42 = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.menuItem10 = new System.Windows.Forms.MenuItem();
			this.menuItem43 = new System.Windows.Forms.MenuItem();
			this.menuItem12 = new System.Windows.Forms.MenuItem();
			this.menuItem13 = new System.Windows.Forms.MenuItem();
			this.menuItem14 = new System.Windows.Forms.MenuItem();
			this.menuItem15 = new System.Windows.Forms.MenuItem();
			this.menuItem25 = new System.Windows.Forms.MenuItem();
			this.menuItem26 = new System.Windows.Forms.MenuItem();
			this.menuItem33 = new System.Windows.Forms.MenuItem();
			this.menuItem34 = new System.Windows.Forms.MenuItem();
			this.menuItem45 = new System.Windows.Forms.MenuItem();
			this.menuItem17 = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.menuItem44 = new System.Windows.Forms.MenuItem();
			this.menuItem8 = new System.Windows.Forms.MenuItem();
			this.menuItem29 = new System.Windows.Forms.MenuItem();
			this.menuItem51 = new System.Windows.Forms.MenuItem();
			this.menuItem30 = new System.Windows.Forms.MenuItem();
			this.menuItem35 = new System.Windows.Forms.MenuItem();
			this.menuItem22 = new System.Windows.Forms.MenuItem();
			this.menuItem60 = new System.Windows.Forms.MenuItem();
			this.menuItem41 = new System.Windows.Forms.MenuItem();
			this.menuItem32 = new System.Windows.Forms.MenuItem();
			this.menuItem40 = new System.Windows.Forms.MenuItem();
			this.menuItem57 = new System.Windows.Forms.MenuItem();
			this.menuItem39 = new System.Windows.Forms.MenuItem();
			this.menuItem62 = new System.Windows.Forms.MenuItem();
			this.menuItem86 = new System.Windows.Forms.MenuItem();
			this.menuItem81 = new System.Windows.Forms.MenuItem();
			this.menuItem82 = new System.Windows.Forms.MenuItem();
			this.menuItem83 = new System.Windows.Forms.MenuItem();
			this.menuItem84 = new System.Windows.Forms.MenuItem();
			this.menuItem85 = new System.Windows.Forms.MenuItem();
			this.menuItem64 = new System.Windows.Forms.MenuItem();
			this.menuItem71 = new System.Windows.Forms.MenuItem();
			this.menuItem66 = new System.Windows.Forms.MenuItem();
			this.menuItem63 = new System.Windows.Forms.MenuItem();
			this.menuItem36 = new System.Windows.Forms.MenuItem();
			this.menuItem74 = new System.Windows.Forms.MenuItem();
			this.menuItem9 = new System.Windows.Forms.MenuItem();
			this.menuItem91 = new System.Windows.Forms.MenuItem();
			this.menuItem73 = new System.Windows.Forms.MenuItem();
			this.menuItem24 = new System.Windows.Forms.MenuItem();
			this.menuItem27 = new System.Windows.Forms.MenuItem();
			this.menuItem28 = new System.Windows.Forms.MenuItem();
			this.menuItem7 = new System.Windows.Forms.MenuItem();
			this.menuItem11 = new System.Windows.Forms.MenuItem();
			this.menuItem76 = new System.Windows.Forms.MenuItem();
			this.menuItem75 = new System.Windows.Forms.MenuItem();
			this.menuItem70 = new System.Windows.Forms.MenuItem();
			this.menuItem77 = new System.Windows.Forms.MenuItem();
			this.menuItem53 = new System.Windows.Forms.MenuItem();
			this.menuItem59 = new System.Windows.Forms.MenuItem();
			this.menuItem61 = new System.Windows.Forms.MenuItem();
			this.menuItem37 = new System.Windows.Forms.MenuItem();
			this.menuItem93 = new System.Windows.Forms.MenuItem();
			this.menuItem67 = new System.Windows.Forms.MenuItem();
			this.menuItem65 = new System.Windows.Forms.MenuItem();
			this.menuItem95 = new System.Windows.Forms.MenuItem();
			this.menuItem89 = new System.Windows.Forms.MenuItem();
			this.menuItem90 = new System.Windows.Forms.MenuItem();
			this.menuItem16 = new System.Windows.Forms.MenuItem();
			this.menuItem97 = new System.Windows.Forms.MenuItem();
			this.menuItem94 = new System.Windows.Forms.MenuItem();
			this.menuItem54 = new System.Windows.Forms.MenuItem();
			this.menuItem55 = new System.Windows.Forms.MenuItem();
			this.menuItem88 = new System.Windows.Forms.MenuItem();
			this.menuItem99 = new System.Windows.Forms.MenuItem();
			this.menuItem50 = new System.Windows.Forms.MenuItem();
			this.menuItem72 = new System.Windows.Forms.MenuItem();
			this.menuItem52 = new System.Windows.Forms.MenuItem();
			this.menuItem96 = new System.Windows.Forms.MenuItem();
			this.menuItem98 = new System.Windows.Forms.MenuItem();
			this.menuItem100 = new System.Windows.Forms.MenuItem();
			this.menuItem56 = new System.Windows.Forms.MenuItem();
			this.menuItem101 = new System.Windows.Forms.MenuItem();
			this.menuItem38 = new System.Windows.Forms.MenuItem();
			this.toolBar1 = new System.Windows.Forms.ToolBar();
			this.toolBar2 = new System.Windows.Forms.ToolBar();
			this.toolBarButton1 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton2 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton3 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton4 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton23 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton6 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton7 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton37 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton8 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton10 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton11 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton24 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton25 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton42 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton43 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton27 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton28 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton38 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton40 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton41 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton45 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton30 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton29 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton32 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton36 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton39 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton34 = new System.Windows.Forms.ToolBarButton();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.contextMenu1 = new System.Windows.Forms.ContextMenu();
			this.statusBar1 = new System.Windows.Forms.StatusBar();
			this.statusBarPanel4 = new System.Windows.Forms.StatusBarPanel();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.pictureBox3 = new System.Windows.Forms.PictureBox();
			this.pictureBox6 = new System.Windows.Forms.PictureBox();
			this.pictureBox7 = new System.Windows.Forms.PictureBox();
			this.pictureBox8 = new System.Windows.Forms.PictureBox();
			this.label5 = new System.Windows.Forms.Label();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.printDialog1 = new System.Windows.Forms.PrintDialog();
			this.printDocument1 = new System.Drawing.Printing.PrintDocument();
			this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).BeginInit();
			this.SuspendLayout();
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						  this.menuItem1,
																						  this.menuItem2,
																						  this.menuItem8,
																						  this.menuItem9,
																						  this.menuItem11,
																						  this.menuItem16});
			// 
			// menuItem1
			// 
			this.menuItem1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							this.menuItem68,
																							this.menuItem69,
																							this.menuItem18,
																							this.menuItem3,
																							this.menuItem5,
																							this.menuItem6,
																							this.menuItem21,
																							this.menuItem19,
																							this.menuItem20,
																							this.menuItem23,
																							this.menuItem47,
																							this.menuItem42,
																							this.menuItem4,
																							this.menuItem10,
																							this.menuItem43,
																							this.menuItem12,
																							this.menuItem13,
																							this.menuItem14,
																							this.menuItem15,
																							this.menuItem25,
																							this.menuItem26,
																							this.menuItem33,
																							this.menuItem34,
																							this.menuItem45,
																							this.menuItem17});
			this.menuItem1.Index = 0;
			this.menuItem1.Text = "ファイル(&F)";
			// 
			// menuItem68
			// 
			this.menuItem68.Index = 0;
			this.menuItem68.Text = "新規作成(&N)";
			this.menuItem68.Click += new System.EventHandler(this.menuItem68_Click);
			// 
			// menuItem69
			// 
			this.menuItem69.Index = 1;
			this.menuItem69.Text = "新規PolarFEMの起動";
			this.menuItem69.Click += new System.EventHandler(this.menuItem69_Click);
			// 
			// menuItem18
			// 
			this.menuItem18.Index = 2;
			this.menuItem18.Text = "-";
			// 
			// menuItem3
			// 
			this.menuItem3.Index = 3;
			this.menuItem3.Text = "開く(&O)...";
			this.menuItem3.Click += new System.EventHandler(this.menuItem3_Click);
			// 
			// menuItem5
			// 
			this.menuItem5.Index = 4;
			this.menuItem5.Text = "上書き保存(&S)";
			this.menuItem5.Click += new System.EventHandler(this.menuItem5_Click);
			// 
			// menuItem6
			// 
			this.menuItem6.Index = 5;
			this.menuItem6.Text = "名前を付けて保存(&A)...";
			this.menuItem6.Click += new System.EventHandler(this.menuItem6_Click);
			// 
			// menuItem21
			// 
			this.menuItem21.Index = 6;
			this.menuItem21.Text = "計算結果の保存...";
			this.menuItem21.Click += new System.EventHandler(this.menuItem21_Click);
			// 
			// menuItem19
			// 
			this.menuItem19.Index = 7;
			this.menuItem19.Text = "-";
			// 
			// menuItem20
			// 
			this.menuItem20.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							this.menuItem58,
																							this.menuItem87,
																							this.menuItem92,
																							this.menuItem46});
			this.menuItem20.Index = 8;
			this.menuItem20.Text = "インポート";
			// 
			// menuItem58
			// 
			this.menuItem58.Index = 0;
			this.menuItem58.Text = "モデルのインポート(.mdl,.out)...";
			this.menuItem58.Click += new System.EventHandler(this.menuItem58_Click);
			// 
			// menuItem87
			// 
			this.menuItem87.Index = 1;
			this.menuItem87.Text = "DXFファイルからカーブのインポート...";
			this.menuItem87.Click += new System.EventHandler(this.menuItem87_Click);
			// 
			// menuItem92
			// 
			this.menuItem92.Index = 2;
			this.menuItem92.Text = "IGESファイルからカーブのインポート...";
			this.menuItem92.Click += new System.EventHandler(this.menuItem92_Click);
			// 
			// menuItem46
			// 
			this.menuItem46.Index = 3;
			this.menuItem46.Text = "MARC計算入力ファイルから形状データインポート(.dat)...";
			this.menuItem46.Click += new System.EventHandler(this.menuItem46_Click);
			// 
			// menuItem23
			// 
			this.menuItem23.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							this.menuItem48,
																							this.menuItem49,
																							this.menuItem31,
																							this.menuItem78,
																							this.menuItem79,
																							this.menuItem80});
			this.menuItem23.Index = 9;
			this.menuItem23.Text = "エクスポート";
			// 
			// menuItem48
			// 
			this.menuItem48.Index = 0;
			this.menuItem48.Text = "MARC計算入力ファイルへ形状データエクスポート(.dat)...";
			this.menuItem48.Click += new System.EventHandler(this.menuItem48_Click);
			// 
			// menuItem49
			// 
			this.menuItem49.Index = 1;
			this.menuItem49.Text = "MARC計算結果ファイル(.t19)のエクスポート...";
			this.menuItem49.Click += new System.EventHandler(this.menuItem49_Click);
			// 
			// menuItem31
			// 
			this.menuItem31.Index = 2;
			this.menuItem31.Text = "-";
			// 
			// menuItem78
			// 
			this.menuItem78.Index = 3;
			this.menuItem78.Text = "メッシュデータ出力(座標)...";
			this.menuItem78.Click += new System.EventHandler(this.menuItem78_Click);
			// 
			// menuItem79
			// 
			this.menuItem79.Index = 4;
			this.menuItem79.Text = "メッシュデータ出力(コネクティビティ)...";
			this.menuItem79.Click += new System.EventHandler(this.menuItem79_Click);
			// 
			// menuItem80
			// 
			this.menuItem80.Index = 5;
			this.menuItem80.Text = "メッシュデータ出力(座標,コネクティビティ)...";
			this.menuItem80.Click += new System.EventHandler(this.menuItem80_Click);
			// 
			// menuItem47
			// 
			this.menuItem47.Index = 10;
			this.menuItem47.Text = "画面のBMP保存...";
			this.menuItem47.Click += new System.EventHandler(this.menuItem47_Click);
			// 
			// menuItem42
			// 
			this.menuItem42.Index = 11;
			this.menuItem42.Text = "-";
			// 
			// menuItem4
			// 
			this.menuItem4.Index = 12;
			this.menuItem4.Text = "印刷プレビュー(&V)";
			this.menuItem4.Click += new System.EventHandler(this.menuItem4_Click);
			// 
			// menuItem10
			// 
			this.menuItem10.Index = 13;
			this.menuItem10.Text = "印刷(&P)...";
			this.menuItem10.Click += new System.EventHandler(this.menuItem10_Click);
			// 
			// menuItem43
			// 
			this.menuItem43.Index = 14;
			this.menuItem43.Text = "-";
			// 
			// menuItem12
			// 
			this.menuItem12.Index = 15;
			this.menuItem12.Text = "ファイルを開く(一時ファイル)";
			this.menuItem12.Click += new System.EventHandler(this.menuItem12_Click);
			// 
			// menuItem13
			// 
			this.menuItem13.Index = 16;
			this.menuItem13.Text = "1";
			this.menuItem13.Click += new System.EventHandler(this.menuItem13_Click);
			// 
			// menuItem14
			// 
			this.menuItem14.Index = 17;
			this.menuItem14.Text = "2";
			this.menuItem14.Click += new System.EventHandler(this.menuItem14_Click);
			// 
			// menuItem15
			// 
			this.menuItem15.Index = 18;
			this.menuItem15.Text = "3";
			this.menuItem15.Click += new System.EventHandler(this.menuItem15_Click);
			// 
			// menuItem25
			// 
			this.menuItem25.Index = 19;
			this.menuItem25.Text = "4";
			this.menuItem25.Click += new System.EventHandler(this.menuItem25_Click);
			// 
			// menuItem26
			// 
			this.menuItem26.Index = 20;
			this.menuItem26.Text = "5";
			this.menuItem26.Click += new System.EventHandler(this.menuItem26_Click);
			// 
			// menuItem33
			// 
			this.menuItem33.Index = 21;
			this.menuItem33.Text = "6";
			this.menuItem33.Click += new System.EventHandler(this.menuItem33_Click);
			// 
			// menuItem34
			// 
			this.menuItem34.Index = 22;
			this.menuItem34.Text = "7";
			this.menuItem34.Click += new System.EventHandler(this.menuItem34_Click);
			// 
			// menuItem45
			// 
			this.menuItem45.Index = 23;
			this.menuItem45.Text = "-";
			// 
			// menuItem17
			// 
			this.menuItem17.Index = 24;
			this.menuItem17.Text = "終了(&X)";
			this.menuItem17.Click += new System.EventHandler(this.menuItem17_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							this.menuItem44});
			this.menuItem2.Index = 1;
			this.menuItem2.Text = "編集(&E)";
			// 
			// menuItem44
			// 
			this.menuItem44.Index = 0;
			this.menuItem44.Text = "コピー(&C)";
			this.menuItem44.Click += new System.EventHandler(this.menuItem44_Click);
			// 
			// menuItem8
			// 
			this.menuItem8.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							this.menuItem29,
																							this.menuItem51,
																							this.menuItem30,
																							this.menuItem35,
																							this.menuItem22,
																							this.menuItem60,
																							this.menuItem41,
																							this.menuItem32,
																							this.menuItem40,
																							this.menuItem57,
																							this.menuItem39,
																							this.menuItem62,
																							this.menuItem86,
																							this.menuItem64,
																							this.menuItem71});
			this.menuItem8.Index = 2;
			this.menuItem8.Text = "表示(&V)";
			// 
			// menuItem29
			// 
			this.menuItem29.Index = 0;
			this.menuItem29.Text = "表示設定...";
			this.menuItem29.Click += new System.EventHandler(this.menuItem29_Click);
			// 
			// menuItem51
			// 
			this.menuItem51.Index = 1;
			this.menuItem51.Text = "-";
			// 
			// menuItem30
			// 
			this.menuItem30.Index = 2;
			this.menuItem30.Text = "要素・節点リスト...";
			this.menuItem30.Click += new System.EventHandler(this.menuItem30_Click);
			// 
			// menuItem35
			// 
			this.menuItem35.Index = 3;
			this.menuItem35.Text = "材料リスト...";
			this.menuItem35.Click += new System.EventHandler(this.menuItem35_Click);
			// 
			// menuItem22
			// 
			this.menuItem22.Index = 4;
			this.menuItem22.Text = "カーブリスト...";
			this.menuItem22.Click += new System.EventHandler(this.menuItem22_Click);
			// 
			// menuItem60
			// 
			this.menuItem60.Index = 5;
			this.menuItem60.Text = "-";
			// 
			// menuItem41
			// 
			this.menuItem41.Index = 6;
			this.menuItem41.Text = "タイトル表示";
			this.menuItem41.Click += new System.EventHandler(this.menuItem41_Click);
			// 
			// menuItem32
			// 
			this.menuItem32.Index = 7;
			this.menuItem32.Text = "グリッド表示";
			this.menuItem32.Click += new System.EventHandler(this.menuItem32_Click);
			// 
			// menuItem40
			// 
			this.menuItem40.Index = 8;
			this.menuItem40.Text = "グリッドスナップ";
			this.menuItem40.Click += new System.EventHandler(this.menuItem40_Click);
			// 
			// menuItem57
			// 
			this.menuItem57.Index = 9;
			this.menuItem57.Text = "変位表示";
			this.menuItem57.Click += new System.EventHandler(this.menuItem57_Click);
			// 
			// menuItem39
			// 
			this.menuItem39.Index = 10;
			this.menuItem39.Text = "自動再描画の停止";
			this.menuItem39.Click += new System.EventHandler(this.menuItem39_Click);
			// 
			// menuItem62
			// 
			this.menuItem62.Index = 11;
			this.menuItem62.Text = "-";
			// 
			// menuItem86
			// 
			this.menuItem86.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							this.menuItem81,
																							this.menuItem82,
																							this.menuItem83,
																							this.menuItem84,
																							this.menuItem85});
			this.menuItem86.Index = 12;
			this.menuItem86.Text = "用語";
			// 
			// menuItem81
			// 
			this.menuItem81.Index = 0;
			this.menuItem81.Checked = true;
			this.menuItem81.RadioCheck = true;
			this.menuItem81.Text = "熱伝導";
			this.menuItem81.Click += new System.EventHandler(this.menuItem81_Click);
			// 
			// menuItem82
			// 
			this.menuItem82.Index = 1;
			this.menuItem82.RadioCheck = true;
			this.menuItem82.Text = "電場";
			this.menuItem82.Click += new System.EventHandler(this.menuItem82_Click);
			// 
			// menuItem83
			// 
			this.menuItem83.Index = 2;
			this.menuItem83.RadioCheck = true;
			this.menuItem83.Text = "拡散";
			this.menuItem83.Click += new System.EventHandler(this.menuItem83_Click);
			// 
			// menuItem84
			// 
			this.menuItem84.Index = 3;
			this.menuItem84.RadioCheck = true;
			this.menuItem84.Text = "電流場";
			this.menuItem84.Click += new System.EventHandler(this.menuItem84_Click);
			// 
			// menuItem85
			// 
			this.menuItem85.Index = 4;
			this.menuItem85.RadioCheck = true;
			this.menuItem85.Text = "磁場";
			this.menuItem85.Click += new System.EventHandler(this.menuItem85_Click);
			// 
			// menuItem64
			// 
			this.menuItem64.Index = 13;
			this.menuItem64.Text = "-";
			// 
			// menuItem71
			// 
			this.menuItem71.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							this.menuItem66,
																							this.menuItem63,
																							this.menuItem36,
																							this.menuItem74});
			this.menuItem71.Index = 14;
			this.menuItem71.Text = "画面表示";
			// 
			// menuItem66
			// 
			this.menuItem66.Index = 0;
			this.menuItem66.Text = "再描画";
			this.menuItem66.Click += new System.EventHandler(this.menuItem66_Click);
			// 
			// menuItem63
			// 
			this.menuItem63.Index = 1;
			this.menuItem63.Text = "スケールの自動設定";
			this.menuItem63.Click += new System.EventHandler(this.menuItem63_Click);
			// 
			// menuItem36
			// 
			this.menuItem36.Index = 2;
			this.menuItem36.Text = "外形表示";
			this.menuItem36.Click += new System.EventHandler(this.menuItem36_Click);
			// 
			// menuItem74
			// 
			this.menuItem74.Index = 3;
			this.menuItem74.Text = "領域ズーム";
			this.menuItem74.Click += new System.EventHandler(this.menuItem74_Click);
			// 
			// menuItem9
			// 
			this.menuItem9.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							this.menuItem91,
																							this.menuItem73,
																							this.menuItem24,
																							this.menuItem27,
																							this.menuItem28,
																							this.menuItem7});
			this.menuItem9.Index = 3;
			this.menuItem9.Text = "ｳｨﾝﾄﾞｳ(&W)";
			// 
			// menuItem91
			// 
			this.menuItem91.Index = 0;
			this.menuItem91.Text = "基本";
			this.menuItem91.Click += new System.EventHandler(this.menuItem91_Click);
			// 
			// menuItem73
			// 
			this.menuItem73.Index = 1;
			this.menuItem73.Text = "-";
			// 
			// menuItem24
			// 
			this.menuItem24.Index = 2;
			this.menuItem24.Checked = true;
			this.menuItem24.RadioCheck = true;
			this.menuItem24.Text = "解析対象";
			this.menuItem24.Click += new System.EventHandler(this.menuItem24_Click);
			// 
			// menuItem27
			// 
			this.menuItem27.Index = 3;
			this.menuItem27.RadioCheck = true;
			this.menuItem27.Text = "境界条件";
			this.menuItem27.Click += new System.EventHandler(this.menuItem27_Click);
			// 
			// menuItem28
			// 
			this.menuItem28.Index = 4;
			this.menuItem28.RadioCheck = true;
			this.menuItem28.Text = "表示";
			this.menuItem28.Click += new System.EventHandler(this.menuItem28_Click);
			// 
			// menuItem7
			// 
			this.menuItem7.Index = 5;
			this.menuItem7.RadioCheck = true;
			this.menuItem7.Text = "解析結果";
			this.menuItem7.Click += new System.EventHandler(this.menuItem7_Click);
			// 
			// menuItem11
			// 
			this.menuItem11.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							this.menuItem76,
																							this.menuItem77,
																							this.menuItem37,
																							this.menuItem93,
																							this.menuItem95,
																							this.menuItem90});
			this.menuItem11.Index = 4;
			this.menuItem11.Text = "ﾂｰﾙ(&T)";
			// 
			// menuItem76
			// 
			this.menuItem76.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							this.menuItem75,
																							this.menuItem70});
			this.menuItem76.Index = 0;
			this.menuItem76.Text = "解析計算";
			// 
			// menuItem75
			// 
			this.menuItem75.Index = 0;
			this.menuItem75.Text = "解析計算設定(バッチ計算)...";
			this.menuItem75.Click += new System.EventHandler(this.menuItem75_Click);
			// 
			// menuItem70
			// 
			this.menuItem70.Index = 1;
			this.menuItem70.Text = "外部ﾌﾟﾛｸﾞﾗﾑ起動(PolarEXT)...";
			this.menuItem70.Click += new System.EventHandler(this.menuItem70_Click);
			// 
			// menuItem77
			// 
			this.menuItem77.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							this.menuItem53,
																							this.menuItem59,
																							this.menuItem61});
			this.menuItem77.Index = 1;
			this.menuItem77.Text = "設定操作";
			// 
			// menuItem53
			// 
			this.menuItem53.Index = 0;
			this.menuItem53.Text = "元に戻す";
			this.menuItem53.Click += new System.EventHandler(this.menuItem53_Click);
			// 
			// menuItem59
			// 
			this.menuItem59.Index = 1;
			this.menuItem59.Text = "再表示";
			this.menuItem59.Click += new System.EventHandler(this.menuItem59_Click);
			// 
			// menuItem61
			// 
			this.menuItem61.Index = 2;
			this.menuItem61.Text = "最適メッシュ...";
			this.menuItem61.Click += new System.EventHandler(this.menuItem61_Click);
			// 
			// menuItem37
			// 
			this.menuItem37.Index = 2;
			this.menuItem37.Text = "定型操作...";
			this.menuItem37.Click += new System.EventHandler(this.menuItem37_Click);
			// 
			// menuItem93
			// 
			this.menuItem93.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							this.menuItem67,
																							this.menuItem65});
			this.menuItem93.Index = 3;
			this.menuItem93.Text = "可視化";
			// 
			// menuItem67
			// 
			this.menuItem67.Index = 0;
			this.menuItem67.Text = "時刻歴プロット...";
			this.menuItem67.Click += new System.EventHandler(this.menuItem67_Click);
			// 
			// menuItem65
			// 
			this.menuItem65.Index = 1;
			this.menuItem65.Text = "固有ﾓｰﾄﾞ...";
			this.menuItem65.Click += new System.EventHandler(this.menuItem65_Click);
			// 
			// menuItem95
			// 
			this.menuItem95.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							this.menuItem89});
			this.menuItem95.Index = 4;
			this.menuItem95.Text = "ﾓﾃﾞﾙ詳細表示";
			// 
			// menuItem89
			// 
			this.menuItem89.Index = 0;
			this.menuItem89.Text = "詳細表示1...";
			this.menuItem89.Click += new System.EventHandler(this.menuItem89_Click);
			// 
			// menuItem90
			// 
			this.menuItem90.Index = 5;
			this.menuItem90.Text = "背景画像...";
			this.menuItem90.Click += new System.EventHandler(this.menuItem90_Click);
			// 
			// menuItem16
			// 
			this.menuItem16.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							this.menuItem97,
																							this.menuItem99,
																							this.menuItem100,
																							this.menuItem101,
																							this.menuItem38});
			this.menuItem16.Index = 5;
			this.menuItem16.Text = "ｱﾌﾟﾘｹｰｼｮﾝ(&A)";
			// 
			// menuItem97
			// 
			this.menuItem97.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							this.menuItem94,
																							this.menuItem54,
																							this.menuItem55,
																							this.menuItem88});
			this.menuItem97.Index = 0;
			this.menuItem97.Text = "ツール";
			// 
			// menuItem94
			// 
			this.menuItem94.Index = 0;
			this.menuItem94.Text = "IGES変換ﾌﾟﾛｸﾞﾗﾑ";
			this.menuItem94.Click += new System.EventHandler(this.menuItem94_Click);
			// 
			// menuItem54
			// 
			this.menuItem54.Index = 1;
			this.menuItem54.Text = "NASTRAN変換ﾌﾟﾛｸﾞﾗﾑ";
			this.menuItem54.Click += new System.EventHandler(this.menuItem54_Click);
			// 
			// menuItem55
			// 
			this.menuItem55.Index = 2;
			this.menuItem55.Text = "BMPViewerﾌﾟﾛｸﾞﾗﾑ";
			this.menuItem55.Click += new System.EventHandler(this.menuItem55_Click);
			// 
			// menuItem88
			// 
			this.menuItem88.Index = 3;
			this.menuItem88.Text = "BMPConvﾌﾟﾛｸﾞﾗﾑ";
			this.menuItem88.Click += new System.EventHandler(this.menuItem88_Click);
			// 
			// menuItem99
			// 
			this.menuItem99.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							this.menuItem50,
																							this.menuItem72,
																							this.menuItem52,
																							this.menuItem96,
																							this.menuItem98});
			this.menuItem99.Index = 1;
			this.menuItem99.Text = "附属品";
			// 
			// menuItem50
			// 
			this.menuItem50.Index = 0;
			this.menuItem50.Text = "計算情報";
			this.menuItem50.Click += new System.EventHandler(this.menuItem50_Click);
			// 
			// menuItem72
			// 
			this.menuItem72.Index = 1;
			this.menuItem72.Text = "ﾛｸﾞﾌｧｲﾙ";
			this.menuItem72.Click += new System.EventHandler(this.menuItem72_Click);
			// 
			// menuItem52
			// 
			this.menuItem52.Index = 2;
			this.menuItem52.Text = "電卓";
			this.menuItem52.Click += new System.EventHandler(this.menuItem52_Click);
			// 
			// menuItem96
			// 
			this.menuItem96.Index = 3;
			this.menuItem96.Text = "語句の説明";
			this.menuItem96.Click += new System.EventHandler(this.menuItem96_Click);
			// 
			// menuItem98
			// 
			this.menuItem98.Index = 4;
			this.menuItem98.Text = "マウスの操作方法";
			this.menuItem98.Click += new System.EventHandler(this.menuItem98_Click);
			// 
			// menuItem100
			// 
			this.menuItem100.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							this.menuItem56});
			this.menuItem100.Index = 2;
			this.menuItem100.Text = "説明書";
			// 
			// menuItem56
			// 
			this.menuItem56.Index = 0;
			this.menuItem56.Text = "概　説";
			this.menuItem56.Click += new System.EventHandler(this.menuItem56_Click);
			// 
			// menuItem101
			// 
			this.menuItem101.Index = 3;
			this.menuItem101.Text = "-";
			// 
			// menuItem38
			// 
			this.menuItem38.Index = 4;
			this.menuItem38.Text = "ﾌﾟﾛｸﾞﾗﾑﾊﾞｰｼﾞｮﾝ情報";
			this.menuItem38.Click += new System.EventHandler(this.menuItem38_Click);
			// 
			// toolBar1
			// 
			this.toolBar1.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.toolBar1.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																											  this.toolBarButton1,
																											  this.toolBarButton2,
																											  this.toolBarButton3,
																											  this.toolBarButton4,
																											  this.toolBarButton23,
																											  this.toolBarButton6,
																											  this.toolBarButton7,
																											  this.toolBarButton37,
																											  this.toolBarButton8,
																											  this.toolBarButton10,
																											  this.toolBarButton11,
																											  this.toolBarButton24,
																											  this.toolBarButton25,
																											  this.toolBarButton42,
																											  this.toolBarButton43,
																											  this.toolBarButton27,
																											  this.toolBarButton28,
																											  this.toolBarButton38,
																											  this.toolBarButton40,
																											  this.toolBarButton41,
																											  this.toolBarButton45});
			this.toolBar1.DropDownArrows = true;
			this.toolBar1.ImageList = this.imageList1;
			this.toolBar1.Location = new System.Drawing.Point(0, 0);
			this.toolBar1.Name = "toolBar1";
			this.toolBar1.ShowToolTips = true;
			this.toolBar1.Size = new System.Drawing.Size(931, 28);
			this.toolBar1.TabIndex = 0;
			this.toolBar1.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar1_ButtonClick);
			// 
			// toolBar2
			// 
			this.toolBar2.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.toolBar2.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																											  this.toolBarButton30,
																											  this.toolBarButton29,
																											  this.toolBarButton32,
																											  this.toolBarButton36,
																											  this.toolBarButton39,
																											  this.toolBarButton34});
			this.toolBar2.Dock = System.Windows.Forms.DockStyle.Right;
			this.toolBar2.DropDownArrows = true;
			this.toolBar2.ImageList = this.imageList1;
			this.toolBar2.Location = new System.Drawing.Point(903, 28);
			this.toolBar2.Name = "toolBar2";
			this.toolBar2.ShowToolTips = true;
			this.toolBar2.Size = new System.Drawing.Size(28, 633);
			this.toolBar2.TabIndex = 1;
			this.toolBar2.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar2_ButtonClick);
			// 
			// toolBarButton1
			// 
			this.toolBarButton1.ImageIndex = 0;
			this.toolBarButton1.ToolTipText = "新規作成";
			// 
			// toolBarButton2
			// 
			this.toolBarButton2.ImageIndex = 1;
			this.toolBarButton2.ToolTipText = "ファイルを開く";
			// 
			// toolBarButton3
			// 
			this.toolBarButton3.ImageIndex = 2;
			this.toolBarButton3.ToolTipText = "名前を付けて保存";
			// 
			// toolBarButton4
			// 
			this.toolBarButton4.ImageIndex = 3;
			this.toolBarButton4.ToolTipText = "印刷プレビュー";
			// 
			// toolBarButton23
			// 
			this.toolBarButton23.ImageIndex = 4;
			this.toolBarButton23.ToolTipText = "印刷";
			// 
			// toolBarButton6
			// 
			this.toolBarButton6.ImageIndex = 5;
			this.toolBarButton6.ToolTipText = "表示設定";
			// 
			// toolBarButton7
			// 
			this.toolBarButton7.ImageIndex = 6;
			this.toolBarButton7.ToolTipText = "要素・節点リスト";
			// 
			// toolBarButton37
			// 
			this.toolBarButton37.ImageIndex = 7;
			this.toolBarButton37.ToolTipText = "材料リスト";
			// 
			// toolBarButton8
			// 
			this.toolBarButton8.ImageIndex = 8;
			this.toolBarButton8.ToolTipText = "カーブリスト";
			// 
			// toolBarButton10
			// 
			this.toolBarButton10.ImageIndex = 9;
			this.toolBarButton10.Pushed = true;
			this.toolBarButton10.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.toolBarButton10.ToolTipText = "解析対象";
			// 
			// toolBarButton11
			// 
			this.toolBarButton11.ImageIndex = 10;
			this.toolBarButton11.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.toolBarButton11.ToolTipText = "境界条件";
			// 
			// toolBarButton24
			// 
			this.toolBarButton24.ImageIndex = 11;
			this.toolBarButton24.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.toolBarButton24.ToolTipText = "表示";
			// 
			// toolBarButton25
			// 
			this.toolBarButton25.ImageIndex = 12;
			this.toolBarButton25.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.toolBarButton25.ToolTipText = "解析結果";
			// 
			// toolBarButton42
			// 
			this.toolBarButton42.ImageIndex = 13;
			this.toolBarButton42.ToolTipText = "解析計算設定(バッチ計算)";
			// 
			// toolBarButton43
			// 
			this.toolBarButton43.ImageIndex = 14;
			this.toolBarButton43.ToolTipText = "外部ﾌﾟﾛｸﾞﾗﾑ起動(PolarEXT)";
			// 
			// toolBarButton27
			// 
			this.toolBarButton27.ImageIndex = 20;
			this.toolBarButton27.ToolTipText = "取消：<取消項目>はありません";
			// 
			// toolBarButton28
			// 
			this.toolBarButton28.ImageIndex = 21;
			this.toolBarButton28.ToolTipText = "再表示";
			// 
			// toolBarButton38
			// 
			this.toolBarButton38.ImageIndex = 22;
			this.toolBarButton38.ToolTipText = "定型操作";
			// 
			// toolBarButton40
			// 
			this.toolBarButton40.ImageIndex = 23;
			this.toolBarButton40.ToolTipText = "固有ﾓｰﾄﾞ";
			// 
			// toolBarButton41
			// 
			this.toolBarButton41.ImageIndex = 24;
			this.toolBarButton41.ToolTipText = "時刻歴プロット";
			// 
			// toolBarButton45
			// 
			this.toolBarButton45.ImageIndex = 25;
			this.toolBarButton45.ToolTipText = "ﾓﾃﾞﾙ詳細表示";
			// 
			// toolBarButton30
			// 
			this.toolBarButton30.ImageIndex = 26;
			this.toolBarButton30.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.toolBarButton30.ToolTipText = "グリッド表示";
			// 
			// toolBarButton29
			// 
			this.toolBarButton29.ImageIndex = 27;
			this.toolBarButton29.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.toolBarButton29.ToolTipText = "グリッドスナップ";
			// 
			// toolBarButton32
			// 
			this.toolBarButton32.ImageIndex = 28;
			this.toolBarButton32.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.toolBarButton32.ToolTipText = "タイトル表示";
			// 
			// toolBarButton36
			// 
			this.toolBarButton36.ImageIndex = 29;
			this.toolBarButton36.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.toolBarButton36.ToolTipText = "自動再描画の停止";
			// 
			// toolBarButton39
			// 
			this.toolBarButton39.ImageIndex = 30;
			this.toolBarButton39.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.toolBarButton39.ToolTipText = "変位表示";
			// 
			// toolBarButton34
			// 
			this.toolBarButton34.DropDownMenu = this.contextMenu1;
			this.toolBarButton34.ImageIndex = 15;
			this.toolBarButton34.Style = System.Windows.Forms.ToolBarButtonStyle.DropDownButton;
			this.toolBarButton34.ToolTipText = "用語";
			// 
			// imageList1
			// 
			// ツールバーの絵は空白の仮の絵 (toolBarButton34 は 15～19 を用語ごとに使う)
			this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
			for (int i = 0; i < 31; i++)
			{
				this.imageList1.Images.Add(new System.Drawing.Bitmap(16, 16));
			}
			// 
			// contextMenu1
			// 
			// toolBarButton34 のドロップダウン: 表示メニューの「用語」と同じ項目
			this.contextMenu1.Popup += new System.EventHandler(this.contextMenu1_Popup);
			// 
			// statusBar1
			// 
			this.statusBar1.Location = new System.Drawing.Point(0, 661);
			this.statusBar1.Name = "statusBar1";
			this.statusBar1.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
																						  this.statusBarPanel4});
			this.statusBar1.ShowPanels = true;
			this.statusBar1.Size = new System.Drawing.Size(931, 22);
			this.statusBar1.TabIndex = 2;
			// 
			// statusBarPanel4
			// 
			this.statusBarPanel4.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
			this.statusBarPanel4.Width = 915;
			// 
			// pictureBox1
			// 
			// 描画域. 位置と大きさは frm1_Resize が pictureBox2 の内側に合わせる
			this.pictureBox1.BackColor = System.Drawing.Color.White;
			this.pictureBox1.Location = new System.Drawing.Point(266, 31);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(634, 627);
			this.pictureBox1.TabIndex = 3;
			this.pictureBox1.TabStop = false;
			this.pictureBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseDown);
			this.pictureBox1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseMove);
			this.pictureBox1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseUp);
			// 
			// pictureBox2
			// 
			// 描画域の枠 (ふち). 色は解析対象/境界条件/解析結果で Olive, 表示で Navy
			this.pictureBox2.BackColor = System.Drawing.Color.Olive;
			this.pictureBox2.Dock = System.Windows.Forms.DockStyle.Right;
			this.pictureBox2.Location = new System.Drawing.Point(263, 28);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(640, 633);
			this.pictureBox2.TabIndex = 4;
			this.pictureBox2.TabStop = false;
			// 
			// pictureBox3
			// 
			// pictureBox3,6,7,8 は描画域のカーソル (領域ズーム, 拡大, 縮小, 移動) を持つだけで表示しない
			this.pictureBox3.Location = new System.Drawing.Point(0, 0);
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.Size = new System.Drawing.Size(16, 16);
			this.pictureBox3.TabIndex = 5;
			this.pictureBox3.TabStop = false;
			this.pictureBox3.Visible = false;
			// 
			// pictureBox6
			// 
			this.pictureBox6.Location = new System.Drawing.Point(0, 0);
			this.pictureBox6.Name = "pictureBox6";
			this.pictureBox6.Size = new System.Drawing.Size(16, 16);
			this.pictureBox6.TabIndex = 6;
			this.pictureBox6.TabStop = false;
			this.pictureBox6.Visible = false;
			// 
			// pictureBox7
			// 
			this.pictureBox7.Location = new System.Drawing.Point(0, 0);
			this.pictureBox7.Name = "pictureBox7";
			this.pictureBox7.Size = new System.Drawing.Size(16, 16);
			this.pictureBox7.TabIndex = 7;
			this.pictureBox7.TabStop = false;
			this.pictureBox7.Visible = false;
			// 
			// pictureBox8
			// 
			this.pictureBox8.Location = new System.Drawing.Point(0, 0);
			this.pictureBox8.Name = "pictureBox8";
			this.pictureBox8.Size = new System.Drawing.Size(16, 16);
			this.pictureBox8.TabIndex = 8;
			this.pictureBox8.TabStop = false;
			this.pictureBox8.Visible = false;
			// 
			// label5
			// 
			// 起動中だけ表示し, Form1_Load の終わりで消す
			this.label5.AutoSize = true;
			this.label5.BackColor = System.Drawing.Color.Beige;
			this.label5.Location = new System.Drawing.Point(276, 41);
			this.label5.Name = "label5";
			this.label5.TabIndex = 9;
			this.label5.Text = "起動中...";
			// 
			// printDialog1
			// 
			this.printDialog1.Document = this.printDocument1;
			// 
			// printDocument1
			// 
			this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
			// 
			// printPreviewDialog1
			// 
			this.printPreviewDialog1.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.printPreviewDialog1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.printPreviewDialog1.ClientSize = new System.Drawing.Size(400, 300);
			this.printPreviewDialog1.Document = this.printDocument1;
			this.printPreviewDialog1.Enabled = true;
			this.printPreviewDialog1.Name = "printPreviewDialog1";
			this.printPreviewDialog1.Visible = false;
			this.printPreviewDialog1.Closing += new System.ComponentModel.CancelEventHandler(this.printPreviewDialog1_Closing);
			// 
			// Form1
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.ClientSize = new System.Drawing.Size(931, 683);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.pictureBox3);
			this.Controls.Add(this.pictureBox6);
			this.Controls.Add(this.pictureBox7);
			this.Controls.Add(this.pictureBox8);
			this.Controls.Add(this.pictureBox2);
			this.Controls.Add(this.toolBar2);
			this.Controls.Add(this.statusBar1);
			this.Controls.Add(this.toolBar1);
			this.IsMdiContainer = true;
			this.Menu = this.mainMenu1;
			this.Name = "Form1";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "PolarFEM";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.Form1_Closing);
			this.Load += new System.EventHandler(this.Form1_Load);
			this.Resize += new System.EventHandler(this.frm1_Resize);
			this.AllowDrop = true;
			this.DragEnter += new System.Windows.Forms.DragEventHandler(this.Form1_DragEnter);
			this.DragDrop += new System.Windows.Forms.DragEventHandler(this.Form1_DragDrop);
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		/// <summary>
		/// 画面のふちを完成: 描画域の枠 pictureBox2 を MDI のパネル (frm2～frm5) の右, toolBar2 の左に
		/// 広げ, pictureBox1 をその内側に置きます。描画用ビットマップ (Form1_Load で作る) があれば新しい
		/// 大きさで作り直して再描画します。Form1_Load の最後と, 大きさが変わるたびに呼ばれます。
		/// </summary>
		public void frm1_Resize()
		{
			// 最小化では描画域の大きさが 0 になるので, 前の大きさのままにしておく
			if (this.WindowState == FormWindowState.Minimized) return;

			// パネルの幅と MDI クライアントの枠 (4) を除いた残りが描画域
			this.pictureBox2.Width = Math.Max(0, this.ClientSize.Width - this.toolBar2.Width - frm2.Width - 4);
			this.pictureBox1.SetBounds(this.pictureBox2.Left + 3, this.pictureBox2.Top + 3,
				Math.Max(0, this.pictureBox2.Width - 6), Math.Max(0, this.pictureBox2.Height - 6));

			// ビットマップは Form1_Load で描画の準備ができてから作られる. それまではレイアウトだけ
			if (modelbmp == null && plotbmp == null) return;
			if (this.pictureBox1.Width == 0 || this.pictureBox1.Height == 0) return;

			//描画ビットマップ
			modelbmp = new Bitmap(this.pictureBox1.Width, this.pictureBox1.Height);
			//プロットビットマップ
			plotbmp = new Bitmap(this.pictureBox1.Width, this.pictureBox1.Height);

			V.bDrawFlag = true;
			V.bPrtDocFlag = false;
			V.bViewRedraw = true;
			mdraw.RefreshDraw();
			V.bViewRedraw = false;
		}

		private void frm1_Resize(object sender, System.EventArgs e)
		{
			this.frm1_Resize();
		}

		//描画域のマウス操作は MDraw が受け持つ (ズーム, 移動, 領域選択, 各モードのピック)
		private void pictureBox1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			mdraw.MouseDown(e);
		}

		private void pictureBox1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			mdraw.MouseMove(e);
		}

		private void pictureBox1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			mdraw.MouseUp(e);
		}

		/// <summary>
		/// 右のツールバー (表示の切替え) も toolBar1 と同じく, ボタンに対応するメニューを実行します。
		/// ボタンの押下状態はメニューの処理が V のフラグに合わせて設定し直します。
		/// </summary>
		private void toolBar2_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			Application.DoEvents();

			if (e.Button == toolBarButton30) { menuItem32.PerformClick(); }		//グリッド表示
			else if (e.Button == toolBarButton29) { menuItem40.PerformClick(); }	//グリッドスナップ
			else if (e.Button == toolBarButton32) { menuItem41.PerformClick(); }	//タイトル表示
			else if (e.Button == toolBarButton36) { menuItem39.PerformClick(); }	//自動再描画の停止
			else if (e.Button == toolBarButton39) { menuItem57.PerformClick(); }	//変位表示
		}

		private void contextMenu1_Popup(object sender, System.EventArgs e)
		{
			// 開くたびに「用語」の項目 (menuItem81～85, チェックの状態を含む) を写し直す
			this.contextMenu1.MenuItems.Clear();
			this.contextMenu1.MergeMenu(this.menuItem86);
		}
	}
}
