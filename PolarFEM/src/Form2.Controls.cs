/*
 * Declares Form2's controls and links and lays out the modelling panel. tabControl1 holds five
 * pages (モデル, メッシュ, 材料, 条件, 読込み), and the モデル and 条件 pages each nest another TabControl:
 * tabControl4 with six pages and tabControl2 with four. InitializeComponent only builds the
 * controls, sets design-time defaults and wires events to handlers declared outside this file. The
 * one handler here, timer2_Tick, fires every 100 ms on the UI thread while timer2 runs. Once the
 * worker q has ended, it turns mesh.NError into an optional restore, a redraw and a message on
 * frm1's status bar.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace PolarFEM
{
	/// <summary>
	/// モデリングのパネルです（Form1 の MDI 子フォーム）。要素・分割・移動・節点・無限要素・番号付け、
	/// オートメッシュ、材料、境界条件、データのダイレクト読込みをタブに分けて持ちます。
	/// ハンドラは Form2.cs, Form2.NodesInfiniteMaterials.cs, Form2.MeshDataRead.cs, Form2.ReadTypesHeat.cs, Form2.Conditions.cs にあります。
	/// </summary>
	public partial class Form2 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Owns timer1, timer2 and toolTip3, which InitializeComponent creates with this container.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Links to the other panels and to the shared model objects. None is assigned in this
		/// file, so each must be set before a handler or timer2_Tick uses it; until then it is
		/// null.
		/// </summary>
		public Form1 frm1;
		public Form3 frm3;
		public Form4 frm4;
		public Form5 frm5;
		public Form6 frm6;
		public Form7 frm7;
		public Form8 frm8;
		public Form10 frm10;
		public MDraw mdraw;
		public Model model;	// モデルのクラスのインスタンス化
		public Calc calc;
		public VPlot vplot;
		/// <summary>
		/// timer2_Tick reads mesh.NError after the quad worker ends. 0 means success, and any other
		/// value selects a failure message.
		/// </summary>
		public Mesh mesh;

		// 番地比較表示（節点番号の並び）の bmp とその描画面。MDraw.DrawRenumber も使う
		public Bitmap renumbmp;
		public Graphics grfx;
		// オートメッシュのスレッド（t:三角形, q:四角形）と実行中フラグ、開始時の要素数
		private Thread t;
		/// <summary>
		/// timer2_Tick reads q.IsAlive, so q must hold the quad worker before timer2 starts.
		/// </summary>
		private Thread q;
		public bool TStart = false;
		/// <summary>
		/// timer2_Tick clears this before it reports anything.
		/// </summary>
		public bool QStart = false;
		/// <summary>
		/// Example: with NEStart = 120 and V.iNE = 180 after the run, timer2_Tick reports 60 new
		/// quadrilateral elements.
		/// </summary>
		private int NEStart = 0;

		/// <summary>
		/// Pages are added in the order モデル, メッシュ, 材料, 条件, 読込み. Multiline wraps the tabs, and the
		/// control is 232 x 580, the same as the client area.
		/// </summary>
		public System.Windows.Forms.TabControl tabControl1;
		/// <summary>
		/// tabPage13 is added before tabPage12, so the tab order is 拘束/荷重, 圧力/体積力, 温度/発熱, 熱伝達, and
		/// tabPage12 sits at index 2.
		/// </summary>
		public System.Windows.Forms.TabControl tabControl2;
		/// <summary>
		/// Docked to fill tabPage4. Holds the six pages 要素, 分割, 移動, 節点, 無限, 番号.
		/// </summary>
		public System.Windows.Forms.TabControl tabControl4;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.TabPage tabPage3;
		/// <summary>
		/// モデル page of tabControl1; its only child is tabControl4.
		/// </summary>
		public System.Windows.Forms.TabPage tabPage4;
		private System.Windows.Forms.TabPage tabPage5;
		private System.Windows.Forms.TabPage tabPage6;
		private System.Windows.Forms.TabPage tabPage7;
		private System.Windows.Forms.TabPage tabPage8;
		private System.Windows.Forms.TabPage tabPage9;
		private System.Windows.Forms.TabPage tabPage10;
		private System.Windows.Forms.TabPage tabPage11;
		/// <summary>
		/// 温度/発熱 page. Form19.button7_Click walks from this page up through its parents, selecting
		/// each TabPage in its TabControl (tabPage12 in tabControl2, then tabPage10 in
		/// tabControl1). Moving the page elsewhere changes which tabs that button brings forward.
		/// </summary>
		public System.Windows.Forms.TabPage tabPage12;
		private System.Windows.Forms.TabPage tabPage13;
		private System.Windows.Forms.TabPage tabPage14;
		private System.Windows.Forms.TabPage tabPage15;
		private System.Windows.Forms.Button button1;
		public System.Windows.Forms.Button button2;
		private System.Windows.Forms.Button button3;
		public System.Windows.Forms.Button button4;
		private System.Windows.Forms.Button button5;
		public System.Windows.Forms.Button button6;
		private System.Windows.Forms.Button button7;
		private System.Windows.Forms.Button button8;
		public System.Windows.Forms.Button button9;
		private System.Windows.Forms.Button button10;
		public System.Windows.Forms.Button button11;
		private System.Windows.Forms.Button button12;
		public System.Windows.Forms.Button button13;
		private System.Windows.Forms.Button button14;
		public System.Windows.Forms.Button button15;
		public System.Windows.Forms.Button button16;
		public System.Windows.Forms.Button button17;
		private System.Windows.Forms.Button button18;
		private System.Windows.Forms.Button button19;
		private System.Windows.Forms.Button button20;
		public System.Windows.Forms.Button button21;
		public System.Windows.Forms.Button button22;
		public System.Windows.Forms.Button button23;
		private System.Windows.Forms.Button button24;
		private System.Windows.Forms.Button button25;
		private System.Windows.Forms.Button button26;
		private System.Windows.Forms.Button button27;
		private System.Windows.Forms.Button button28;
		public System.Windows.Forms.Button button29;
		private System.Windows.Forms.Button button30;
		private System.Windows.Forms.Button button31;
		public System.Windows.Forms.Button button32;
		public System.Windows.Forms.Button button33;
		public System.Windows.Forms.Button button34;
		public System.Windows.Forms.Button button35;
		private System.Windows.Forms.Button button36;
		private System.Windows.Forms.Button button37;
		private System.Windows.Forms.Button button38;
		public System.Windows.Forms.Button button39;
		public System.Windows.Forms.Button button40;
		private System.Windows.Forms.Button button41;
		private System.Windows.Forms.Button button42;
		private System.Windows.Forms.Button button43;
		private System.Windows.Forms.Button button44;
		private System.Windows.Forms.Button button45;
		private System.Windows.Forms.Button button46;
		public System.Windows.Forms.Button button47;
		private System.Windows.Forms.Button button48;
		private System.Windows.Forms.Button button49;
		public System.Windows.Forms.Button button50;
		private System.Windows.Forms.Button button51;
		private System.Windows.Forms.Button button52;
		private System.Windows.Forms.Button button53;
		private System.Windows.Forms.Button button54;
		public System.Windows.Forms.Button button55;
		private System.Windows.Forms.Button button56;
		public System.Windows.Forms.Button button57;
		public System.Windows.Forms.Button button58;
		private System.Windows.Forms.Button button59;
		private System.Windows.Forms.Button button60;
		public System.Windows.Forms.Button button61;
		public System.Windows.Forms.Button button62;
		public System.Windows.Forms.Button button63;
		public System.Windows.Forms.Button button64;
		public System.Windows.Forms.Button button65;
		private System.Windows.Forms.Button button66;
		private System.Windows.Forms.Button button67;
		public System.Windows.Forms.Button button68;
		public System.Windows.Forms.Button button69;
		public System.Windows.Forms.Button button70;
		public System.Windows.Forms.Button button71;
		private System.Windows.Forms.Button button72;
		public System.Windows.Forms.Button button73;
		public System.Windows.Forms.Button button74;
		public System.Windows.Forms.Button button75;
		private System.Windows.Forms.Button button76;
		public System.Windows.Forms.Button button77;
		private System.Windows.Forms.Button button78;
		public System.Windows.Forms.Button button79;
		public System.Windows.Forms.Button button80;
		public System.Windows.Forms.Button button81;
		public System.Windows.Forms.Button button82;
		public System.Windows.Forms.Button button83;
		public System.Windows.Forms.Button button84;
		private System.Windows.Forms.Button button85;
		public System.Windows.Forms.Button button86;
		private System.Windows.Forms.Button button87;
		private System.Windows.Forms.Button button88;
		private System.Windows.Forms.Button button89;
		private System.Windows.Forms.Button button90;
		private System.Windows.Forms.Button button91;
		public System.Windows.Forms.Button button92;
		private System.Windows.Forms.Button button93;
		public System.Windows.Forms.Button button94;
		private System.Windows.Forms.Button button95;
		private System.Windows.Forms.Button button96;
		private System.Windows.Forms.Button button97;
		private System.Windows.Forms.Button button98;
		public System.Windows.Forms.Button button99;
		private System.Windows.Forms.Button button100;
		private System.Windows.Forms.Button button101;
		private System.Windows.Forms.Button button102;
		/// <summary>
		/// Starts the quad mesh run that timer2 polls; button108 beside it is the matching stop
		/// button.
		/// </summary>
		private System.Windows.Forms.Button button103;
		private System.Windows.Forms.Button button104;
		public System.Windows.Forms.Button button105;
		public System.Windows.Forms.Button button106;
		private System.Windows.Forms.Button button107;
		public System.Windows.Forms.Button button108;
		private System.Windows.Forms.Button button109;
		private System.Windows.Forms.Button button110;
		private System.Windows.Forms.Button button111;
		/// <summary>
		/// Radio buttons in one container are mutually exclusive, so each page forms its own group.
		/// radioButton1/2 pick the element order, and label182/183 beside them start Aqua for the
		/// checked one and Gray for the other.
		/// </summary>
		public System.Windows.Forms.RadioButton radioButton1;
		public System.Windows.Forms.RadioButton radioButton2;
		public System.Windows.Forms.RadioButton radioButton3;
		/// <summary>
		/// Pairs with radioButton3. textBox34 and textBox51, which belong to the curve-to-element
		/// mode, start disabled because radioButton3 starts checked.
		/// </summary>
		private System.Windows.Forms.RadioButton radioButton4;
		public System.Windows.Forms.RadioButton radioButton5;
		private System.Windows.Forms.RadioButton radioButton6;
		private System.Windows.Forms.RadioButton radioButton7;
		/// <summary>
		/// radioButton8 to radioButton13 all sit on tabPage6 and form one group of six.
		/// radioButton13 (コーナー) sits beside radioButton8 on screen, although it is declared after
		/// radioButton12.
		/// </summary>
		public System.Windows.Forms.RadioButton radioButton8;
		private System.Windows.Forms.RadioButton radioButton9;
		private System.Windows.Forms.RadioButton radioButton10;
		private System.Windows.Forms.RadioButton radioButton11;
		private System.Windows.Forms.RadioButton radioButton12;
		private System.Windows.Forms.RadioButton radioButton13;
		/// <summary>
		/// radioButton14, radioButton18 and radioButton19 share tabPage13. 18 and 19 start
		/// disabled, so only the acceleration option can be chosen at first.
		/// </summary>
		public System.Windows.Forms.RadioButton radioButton14;
		public System.Windows.Forms.RadioButton radioButton15;
		private System.Windows.Forms.RadioButton radioButton16;
		private System.Windows.Forms.RadioButton radioButton17;
		/// <summary>
		/// radioButton18 and radioButton19 start disabled, and textBox37 (回転数) starts disabled with
		/// them.
		/// </summary>
		public System.Windows.Forms.RadioButton radioButton18;
		public System.Windows.Forms.RadioButton radioButton19;
		public System.Windows.Forms.RadioButton radioButton20;
		/// <summary>
		/// radioButton24 to radioButton41 all sit on tabPage15 and form a single group. Only one
		/// data kind, whether shape, mechanical, heat or piezo, is checked at a time. radioButton26
		/// starts checked.
		/// </summary>
		private System.Windows.Forms.RadioButton radioButton21;
		private System.Windows.Forms.RadioButton radioButton24;
		private System.Windows.Forms.RadioButton radioButton25;
		public System.Windows.Forms.RadioButton radioButton26;
		private System.Windows.Forms.RadioButton radioButton27;
		private System.Windows.Forms.RadioButton radioButton28;
		private System.Windows.Forms.RadioButton radioButton29;
		private System.Windows.Forms.RadioButton radioButton30;
		private System.Windows.Forms.RadioButton radioButton31;
		private System.Windows.Forms.RadioButton radioButton32;
		public System.Windows.Forms.RadioButton radioButton33;
		private System.Windows.Forms.RadioButton radioButton34;
		public System.Windows.Forms.RadioButton radioButton35;
		public System.Windows.Forms.RadioButton radioButton36;
		private System.Windows.Forms.RadioButton radioButton37;
		private System.Windows.Forms.RadioButton radioButton38;
		public System.Windows.Forms.RadioButton radioButton39;
		private System.Windows.Forms.RadioButton radioButton40;
		private System.Windows.Forms.RadioButton radioButton41;
		/// <summary>
		/// Starts checked, and the tolerance textBox3 starts disabled beside it.
		/// </summary>
		public System.Windows.Forms.CheckBox checkBox1;
		public System.Windows.Forms.CheckBox checkBox2;
		/// <summary>
		/// Starts checked, so nodes close together are merged after a copy unless the user turns it
		/// off.
		/// </summary>
		public System.Windows.Forms.CheckBox checkBox3;
		public System.Windows.Forms.CheckBox checkBox4;
		/// <summary>
		/// Starts with Visible false, so the outer-boundary smoothing toggle is not shown.
		/// </summary>
		private System.Windows.Forms.CheckBox checkBox5;
		/// <summary>
		/// checkBox6/7 start unchecked, and their values textBox28/29 start disabled beside them.
		/// </summary>
		public System.Windows.Forms.CheckBox checkBox6;
		public System.Windows.Forms.CheckBox checkBox7;
		/// <summary>
		/// Tying order on screen is checkBox9 (u) on the left, then checkBox8 (v).
		/// </summary>
		public System.Windows.Forms.CheckBox checkBox8;
		public System.Windows.Forms.CheckBox checkBox9;
		/// <summary>
		/// checkBox10 and checkBox11 start checked, so pressure and body force are added to
		/// existing values by default.
		/// </summary>
		public System.Windows.Forms.CheckBox checkBox10;
		public System.Windows.Forms.CheckBox checkBox11;
		/// <summary>
		/// Starts checked, limiting heat-transfer edge picks to the outer boundary.
		/// </summary>
		public System.Windows.Forms.CheckBox checkBox12;
		public System.Windows.Forms.CheckBox checkBox14;
		public System.Windows.Forms.CheckBox checkBox15;
		public System.Windows.Forms.TextBox textBox1;
		public System.Windows.Forms.TextBox textBox2;
		public System.Windows.Forms.TextBox textBox3;
		/// <summary>
		/// textBox4/6 are division counts (default 2) and textBox5/7 are the matching ratios
		/// (default 1) for edges 1,3 and 2,4.
		/// </summary>
		public System.Windows.Forms.TextBox textBox4;
		public System.Windows.Forms.TextBox textBox5;
		public System.Windows.Forms.TextBox textBox6;
		public System.Windows.Forms.TextBox textBox7;
		/// <summary>
		/// textBox8 to textBox13 are rotation angle, x/y shift, x/y scale and copy count. Their
		/// defaults 0, 0, 0, 1, 1, 1 leave the selection unchanged.
		/// </summary>
		public System.Windows.Forms.TextBox textBox8;
		public System.Windows.Forms.TextBox textBox9;
		public System.Windows.Forms.TextBox textBox10;
		public System.Windows.Forms.TextBox textBox11;
		public System.Windows.Forms.TextBox textBox12;
		public System.Windows.Forms.TextBox textBox13;
		public System.Windows.Forms.TextBox textBox14;
		/// <summary>
		/// Smoothing repeat count, default 10.
		/// </summary>
		public System.Windows.Forms.TextBox textBox15;
		/// <summary>
		/// The mechanical fields on screen run textBox15, 16, 21, 17, 45: Young's modulus, Poisson
		/// ratio, thickness, density, expansion coefficient.
		/// </summary>
		public System.Windows.Forms.TextBox textBox16;
		public System.Windows.Forms.TextBox textBox17;
		public System.Windows.Forms.TextBox textBox18;
		public System.Windows.Forms.TextBox textBox19;
		/// <summary>
		/// Heat conductivities kx and ky are textBox20 and textBox46, both defaulting to
		/// 5.200E+001.
		/// </summary>
		public System.Windows.Forms.TextBox textBox20;
		public System.Windows.Forms.TextBox textBox21;
		public System.Windows.Forms.TextBox textBox22;
		public System.Windows.Forms.TextBox textBox23;
		/// <summary>
		/// textBox23 to textBox25 hold d31, d33 and d15 for the piezo material numbered in
		/// textBox22.
		/// </summary>
		public System.Windows.Forms.TextBox textBox24;
		public System.Windows.Forms.TextBox textBox25;
		public System.Windows.Forms.TextBox textBox26;
		/// <summary>
		/// textBox26/27 form the sort direction vector, default (1, 0). They start disabled because
		/// radioButton15 (X方向) starts checked.
		/// </summary>
		public System.Windows.Forms.TextBox textBox27;
		public System.Windows.Forms.TextBox textBox28;
		public System.Windows.Forms.TextBox textBox29;
		/// <summary>
		/// textBox30/31 are the nodal load x and y components.
		/// </summary>
		public System.Windows.Forms.TextBox textBox30;
		public System.Windows.Forms.TextBox textBox31;
		public System.Windows.Forms.TextBox textBox32;
		public System.Windows.Forms.TextBox textBox33;
		/// <summary>
		/// Element-split iteration count, default 200. Starts disabled with textBox51.
		/// </summary>
		public System.Windows.Forms.TextBox textBox34;
		public System.Windows.Forms.TextBox textBox35;
		public System.Windows.Forms.TextBox textBox36;
		/// <summary>
		/// textBox35/36 hold acceleration x and y; y defaults to -9.800E+000.
		/// </summary>
		public System.Windows.Forms.TextBox textBox37;
		public System.Windows.Forms.TextBox textBox38;
		/// <summary>
		/// textBox38 is the nodal temperature, textBox50 the nodal heat and textBox42 the element
		/// heat on the 温度/発熱 page.
		/// </summary>
		public System.Windows.Forms.TextBox textBox39;
		public System.Windows.Forms.TextBox textBox40;
		/// <summary>
		/// textBox39/40 are the transfer coefficient and outside temperature. textBox41 (heat flux)
		/// starts disabled while radioButton20 starts checked.
		/// </summary>
		public System.Windows.Forms.TextBox textBox41;
		public System.Windows.Forms.TextBox textBox42;
		/// <summary>
		/// textBox43 is the total for the selected edges. label125 shows their summed area, and
		/// label131 shows total divided by area.
		/// </summary>
		public System.Windows.Forms.TextBox textBox43;
		public System.Windows.Forms.TextBox textBox44;
		/// <summary>
		/// textBox44 is the element total. label126 and label132 show the summed area and the
		/// per-area value.
		/// </summary>
		public System.Windows.Forms.TextBox textBox45;
		public System.Windows.Forms.TextBox textBox46;
		public System.Windows.Forms.TextBox textBox47;
		/// <summary>
		/// textBox47/48 are the reference point for rotation and scaling, shown above textBox8
		/// although numbered later.
		/// </summary>
		public System.Windows.Forms.TextBox textBox48;
		public System.Windows.Forms.TextBox textBox49;
		/// <summary>
		/// Infinite element stretch factor; its tooltip gives the range 0.001 to 1000.
		/// </summary>
		public System.Windows.Forms.TextBox textBox50;
		public System.Windows.Forms.TextBox textBox51;
		/// <summary>
		/// Relaxation factor for curve-to-element, default 0.3. Starts disabled.
		/// </summary>
		public System.Windows.Forms.TextBox textBox52;
		public System.Windows.Forms.TextBox textBox53;
		/// <summary>
		/// Target total node count for auto mesh. timer2_Tick's NError 1 message says a value of 0
		/// makes the grid size in textBox53 the one that counts.
		/// </summary>
		public System.Windows.Forms.TextBox textBox54;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Curve division count for seed points, default 0.
		/// </summary>
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		/// <summary>
		/// label8 and label9 show the current element and node counts, starting at 0.
		/// </summary>
		public System.Windows.Forms.Label label8;
		public System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.Label label28;
		/// <summary>
		/// label29 to label32 show the four selected curves, starting empty.
		/// </summary>
		public System.Windows.Forms.Label label29;
		public System.Windows.Forms.Label label30;
		public System.Windows.Forms.Label label31;
		public System.Windows.Forms.Label label32;
		private System.Windows.Forms.Label label33;
		private System.Windows.Forms.Label label34;
		private System.Windows.Forms.Label label35;
		private System.Windows.Forms.Label label36;
		private System.Windows.Forms.Label label37;
		private System.Windows.Forms.Label label38;
		private System.Windows.Forms.Label label39;
		private System.Windows.Forms.Label label40;
		private System.Windows.Forms.Label label41;
		private System.Windows.Forms.Label label42;
		private System.Windows.Forms.Label label43;
		private System.Windows.Forms.Label label44;
		private System.Windows.Forms.Label label45;
		private System.Windows.Forms.Label label46;
		private System.Windows.Forms.Label label47;
		private System.Windows.Forms.Label label48;
		private System.Windows.Forms.Label label49;
		private System.Windows.Forms.Label label50;
		private System.Windows.Forms.Label label51;
		private System.Windows.Forms.Label label52;
		private System.Windows.Forms.Label label53;
		private System.Windows.Forms.Label label54;
		private System.Windows.Forms.Label label55;
		private System.Windows.Forms.Label label56;
		/// <summary>
		/// label57 is the heading of the 無限 page.
		/// </summary>
		public System.Windows.Forms.Label label57;
		public System.Windows.Forms.Label label58;
		public System.Windows.Forms.Label label59;
		private System.Windows.Forms.Label label60;
		/// <summary>
		/// label61, label73 and label77 show the number of defined mechanical, heat and piezo
		/// materials.
		/// </summary>
		public System.Windows.Forms.Label label61;
		private System.Windows.Forms.Label label62;
		private System.Windows.Forms.Label label63;
		private System.Windows.Forms.Label label64;
		private System.Windows.Forms.Label label65;
		public System.Windows.Forms.Label label66;
		private System.Windows.Forms.Label label67;
		public System.Windows.Forms.Label label68;
		public System.Windows.Forms.Label label69;
		private System.Windows.Forms.Label label70;
		private System.Windows.Forms.Label label71;
		private System.Windows.Forms.Label label72;
		public System.Windows.Forms.Label label73;
		private System.Windows.Forms.Label label74;
		private System.Windows.Forms.Label label75;
		public System.Windows.Forms.Label label76;
		public System.Windows.Forms.Label label77;
		private System.Windows.Forms.Label label78;
		private System.Windows.Forms.Label label79;
		private System.Windows.Forms.Label label80;
		private System.Windows.Forms.Label label81;
		private System.Windows.Forms.Label label82;
		private System.Windows.Forms.Label label83;
		private System.Windows.Forms.Label label84;
		private System.Windows.Forms.Label label85;
		private System.Windows.Forms.Label label86;
		private System.Windows.Forms.Label label87;
		private System.Windows.Forms.Label label88;
		/// <summary>
		/// label90 (before) sits on the left and label89 (after) on the right, the reverse of their
		/// numbering.
		/// </summary>
		public System.Windows.Forms.Label label89;
		public System.Windows.Forms.Label label90;
		private System.Windows.Forms.Label label91;
		private System.Windows.Forms.Label label92;
		/// <summary>
		/// Shows the renumbering direction.
		/// </summary>
		public System.Windows.Forms.Label label93;
		private System.Windows.Forms.Label label94;
		private System.Windows.Forms.Label label95;
		private System.Windows.Forms.Label label96;
		private System.Windows.Forms.Label label97;
		private System.Windows.Forms.Label label98;
		private System.Windows.Forms.Label label99;
		private System.Windows.Forms.Label label100;
		private System.Windows.Forms.Label label101;
		private System.Windows.Forms.Label label102;
		public System.Windows.Forms.Label label103;
		private System.Windows.Forms.Label label104;
		private System.Windows.Forms.Label label105;
		private System.Windows.Forms.Label label106;
		private System.Windows.Forms.Label label107;
		private System.Windows.Forms.Label label108;
		private System.Windows.Forms.Label label109;
		public System.Windows.Forms.Label label110;
		public System.Windows.Forms.Label label111;
		private System.Windows.Forms.Label label112;
		private System.Windows.Forms.Label label113;
		private System.Windows.Forms.Label label114;
		public System.Windows.Forms.Label label115;
		public System.Windows.Forms.Label label116;
		private System.Windows.Forms.Label label117;
		private System.Windows.Forms.Label label118;
		private System.Windows.Forms.Label label119;
		private System.Windows.Forms.Label label120;
		public System.Windows.Forms.Label label121;
		public System.Windows.Forms.Label label122;
		private System.Windows.Forms.Label label123;
		private System.Windows.Forms.Label label124;
		public System.Windows.Forms.Label label125;
		public System.Windows.Forms.Label label126;
		public System.Windows.Forms.Label label131;
		public System.Windows.Forms.Label label132;
		public System.Windows.Forms.Label label134;
		public System.Windows.Forms.Label label141;
		public System.Windows.Forms.Label label142;
		public System.Windows.Forms.Label label143;
		public System.Windows.Forms.Label label144;
		public System.Windows.Forms.Label label150;
		public System.Windows.Forms.Label label159;
		public System.Windows.Forms.Label label182;
		public System.Windows.Forms.Label label183;
		private System.Windows.Forms.Label label212;
		private System.Windows.Forms.Label label213;
		public System.Windows.Forms.Label label216;
		/// <summary>
		/// listBox1 lists outer boundaries and listBox2 inner ones. Both also handle MouseEnter and
		/// MouseLeave.
		/// </summary>
		public System.Windows.Forms.ListBox listBox1;
		public System.Windows.Forms.ListBox listBox2;
		/// <summary>
		/// hScrollBar1 to hScrollBar4 have Maximum 15 and LargeChange 1, so Value runs 0 to 15.
		/// Defaults are 12, 12, 12 (hScrollBar3) and 13 (hScrollBar4), each beside a color swatch
		/// label.
		/// </summary>
		public System.Windows.Forms.HScrollBar hScrollBar1;
		public System.Windows.Forms.HScrollBar hScrollBar2;
		private System.Windows.Forms.HScrollBar hScrollBar3;
		public System.Windows.Forms.HScrollBar hScrollBar4;
		/// <summary>
		/// 200 x 200 black box on the 番号 page, below the 番地比較表示 button.
		/// </summary>
		public System.Windows.Forms.PictureBox pictureBox1;
		/// <summary>
		/// Set as the form's ContextMenu. menuItem1 to menuItem4 are radio-check items, and
		/// menuItem1 starts checked.
		/// </summary>
		private System.Windows.Forms.ContextMenu contextMenu1;
		public System.Windows.Forms.MenuItem menuItem1;
		public System.Windows.Forms.MenuItem menuItem2;
		public System.Windows.Forms.MenuItem menuItem3;
		public System.Windows.Forms.MenuItem menuItem4;
		/// <summary>
		/// 100 ms timer bound to timer1_Tick, which polls the triangle worker t.
		/// </summary>
		private System.Windows.Forms.Timer timer1;
		/// <summary>
		/// Also 100 ms. A finished quad run is noticed within about one interval, and timer2_Tick's
		/// status bar and drawing updates run on the UI thread, not on q.
		/// </summary>
		private System.Windows.Forms.Timer timer2;
		/// <summary>
		/// Starts with Active false, so none of the tips set in InitializeComponent appear until it
		/// is turned on.
		/// </summary>
		public System.Windows.Forms.ToolTip toolTip3;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;

		/// <summary>
		/// Only builds the controls. Every link field stays null until set from outside.
		/// </summary>
		public Form2()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
		}

		/// <summary>
		/// 破棄せずにフォームを非表示にします。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// As in Form7 and Form8, Dispose only hides the panel. The instance, its controls and its
			// links to the other forms stay usable for the next show.
			this.Hide();
		}

		/// <summary>
		/// Polls the quad mesh worker q started by button103_Click, as timer1_Tick does for the
		/// triangle worker t. Nothing happens until q has ended; QStart and the timer are cleared
		/// first, so a finished run is reported only once.
		/// </summary>
		private void timer2_Tick(object sender, System.EventArgs e)
		{
			// Until q ends, each tick does nothing and the timer keeps running.
			if (!q.IsAlive)
			{
				// The empty catch below swallows any exception from here on. QStart and timer2 are
				// already cleared by then, so polling still stops.
				try
				{
					QStart = false;
					timer2.Stop();

					// The forced collection runs only when V.bCollect is set.
					if (V.bCollect)
					{
						System.GC.Collect();
					}

					model.WaitCursor(false, 9);
					V.bWorkFlag = false;

					// A nonzero NError restores the backup saved in button103_Click.
					if (mesh.NError != 0)
					{
						model.BackUPRestore(true);
					}
					// The reset and redraw run for success and failure alike, after any restore,
					// so the view shows the model that was kept.
					model.DrawReset();
					model.ModeReset();
					V.iMFlag = 0;
					model.LampOff();
					mdraw.RefreshDraw();

					// Order matters: exact codes 1, 1001, 1002, 5012 and 5013 are tested before
					// the range test. For example, NError 2500 gives a message ending "(2500)",
					// while 7000 and above give the generic text without a number.
					if (mesh.NError == 0)
					{
						// NEStart was taken before the run, so the difference is the number of new
						// elements.
						frm1.statusBarPanel4.Text = "新たに四角形メッシュを" + (V.iNE - NEStart).ToString() + "生成しました．";
						// Set only on success, so a failed run, which restored the backup, leaves
						// the flag as it was.
						V.bDirtFlag = true;
						V.bAFlag = false;
					}
					else if (mesh.NError == 1)
					{
						frm1.statusBarPanel4.Text = "四角形メッシュの作成を中止しました．全節点数(0なら格子寸法)が正しくありません．";
					}
					else if (mesh.NError == 1001)
					{
						frm1.statusBarPanel4.Text = "四角形メッシュの作成を中止しました．カーブの端点が一致しません．(1001)";
					}
					else if (mesh.NError == 1002)
					{
						frm1.statusBarPanel4.Text = "四角形メッシュの作成を中止しました．カーブ検索でエラーが発生しました．(1002)";
					}
					else if (mesh.NError == 5012)
					{
						frm1.statusBarPanel4.Text = "四角形メッシュの作成に失敗しました．カーブ端点を少しずらしてみてください．(5012)";
					}
					else if (mesh.NError == 5013)
					{
						frm1.statusBarPanel4.Text = "四角形メッシュの作成に失敗しました．カーブ端点を少しずらしてみてください．(5013)";
					}
					else if (mesh.NError < 7000)
					{
						frm1.statusBarPanel4.Text = "四角形メッシュの作成に失敗しました．(" + mesh.NError.ToString() + ")";
					}
					else
					{
						frm1.statusBarPanel4.Text = "四角形メッシュ生成の過程ででエラーが発生しました．";
					}

					// Runs after every outcome, once the status text is set.
					model.WriteLog();
				}
				catch
				{
				}
			}
		}

		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage4 = new System.Windows.Forms.TabPage();
			this.tabControl4 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.label1 = new System.Windows.Forms.Label();
			this.radioButton1 = new System.Windows.Forms.RadioButton();
			this.label182 = new System.Windows.Forms.Label();
			this.radioButton2 = new System.Windows.Forms.RadioButton();
			this.label183 = new System.Windows.Forms.Label();
			this.button95 = new System.Windows.Forms.Button();
			this.button110 = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.button2 = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.button1 = new System.Windows.Forms.Button();
			this.label4 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.button4 = new System.Windows.Forms.Button();
			this.button3 = new System.Windows.Forms.Button();
			this.button88 = new System.Windows.Forms.Button();
			this.label10 = new System.Windows.Forms.Label();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.label11 = new System.Windows.Forms.Label();
			this.textBox3 = new System.Windows.Forms.TextBox();
			this.button5 = new System.Windows.Forms.Button();
			this.button6 = new System.Windows.Forms.Button();
			this.button7 = new System.Windows.Forms.Button();
			this.label12 = new System.Windows.Forms.Label();
			this.button8 = new System.Windows.Forms.Button();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.label212 = new System.Windows.Forms.Label();
			this.radioButton3 = new System.Windows.Forms.RadioButton();
			this.label213 = new System.Windows.Forms.Label();
			this.radioButton4 = new System.Windows.Forms.RadioButton();
			this.label13 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.textBox4 = new System.Windows.Forms.TextBox();
			this.label15 = new System.Windows.Forms.Label();
			this.textBox5 = new System.Windows.Forms.TextBox();
			this.label16 = new System.Windows.Forms.Label();
			this.textBox6 = new System.Windows.Forms.TextBox();
			this.label17 = new System.Windows.Forms.Label();
			this.textBox7 = new System.Windows.Forms.TextBox();
			this.label18 = new System.Windows.Forms.Label();
			this.textBox34 = new System.Windows.Forms.TextBox();
			this.label19 = new System.Windows.Forms.Label();
			this.textBox51 = new System.Windows.Forms.TextBox();
			this.button9 = new System.Windows.Forms.Button();
			this.button84 = new System.Windows.Forms.Button();
			this.label20 = new System.Windows.Forms.Label();
			this.label29 = new System.Windows.Forms.Label();
			this.label21 = new System.Windows.Forms.Label();
			this.label30 = new System.Windows.Forms.Label();
			this.label22 = new System.Windows.Forms.Label();
			this.label31 = new System.Windows.Forms.Label();
			this.label23 = new System.Windows.Forms.Label();
			this.label32 = new System.Windows.Forms.Label();
			this.button10 = new System.Windows.Forms.Button();
			this.button57 = new System.Windows.Forms.Button();
			this.button89 = new System.Windows.Forms.Button();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.label24 = new System.Windows.Forms.Label();
			this.label25 = new System.Windows.Forms.Label();
			this.textBox47 = new System.Windows.Forms.TextBox();
			this.label26 = new System.Windows.Forms.Label();
			this.textBox48 = new System.Windows.Forms.TextBox();
			this.button11 = new System.Windows.Forms.Button();
			this.label27 = new System.Windows.Forms.Label();
			this.label28 = new System.Windows.Forms.Label();
			this.textBox8 = new System.Windows.Forms.TextBox();
			this.label33 = new System.Windows.Forms.Label();
			this.textBox9 = new System.Windows.Forms.TextBox();
			this.label34 = new System.Windows.Forms.Label();
			this.textBox10 = new System.Windows.Forms.TextBox();
			this.label35 = new System.Windows.Forms.Label();
			this.textBox11 = new System.Windows.Forms.TextBox();
			this.label36 = new System.Windows.Forms.Label();
			this.textBox12 = new System.Windows.Forms.TextBox();
			this.checkBox2 = new System.Windows.Forms.CheckBox();
			this.checkBox3 = new System.Windows.Forms.CheckBox();
			this.checkBox4 = new System.Windows.Forms.CheckBox();
			this.label37 = new System.Windows.Forms.Label();
			this.textBox13 = new System.Windows.Forms.TextBox();
			this.button13 = new System.Windows.Forms.Button();
			this.button12 = new System.Windows.Forms.Button();
			this.button15 = new System.Windows.Forms.Button();
			this.button14 = new System.Windows.Forms.Button();
			this.button96 = new System.Windows.Forms.Button();
			this.button83 = new System.Windows.Forms.Button();
			this.tabPage5 = new System.Windows.Forms.TabPage();
			this.label38 = new System.Windows.Forms.Label();
			this.radioButton5 = new System.Windows.Forms.RadioButton();
			this.radioButton6 = new System.Windows.Forms.RadioButton();
			this.radioButton7 = new System.Windows.Forms.RadioButton();
			this.button16 = new System.Windows.Forms.Button();
			this.label150 = new System.Windows.Forms.Label();
			this.button17 = new System.Windows.Forms.Button();
			this.button18 = new System.Windows.Forms.Button();
			this.label39 = new System.Windows.Forms.Label();
			this.button21 = new System.Windows.Forms.Button();
			this.button19 = new System.Windows.Forms.Button();
			this.label40 = new System.Windows.Forms.Label();
			this.label41 = new System.Windows.Forms.Label();
			this.textBox14 = new System.Windows.Forms.TextBox();
			this.checkBox5 = new System.Windows.Forms.CheckBox();
			this.button22 = new System.Windows.Forms.Button();
			this.button20 = new System.Windows.Forms.Button();
			this.tabPage6 = new System.Windows.Forms.TabPage();
			this.label57 = new System.Windows.Forms.Label();
			this.label42 = new System.Windows.Forms.Label();
			this.radioButton8 = new System.Windows.Forms.RadioButton();
			this.radioButton13 = new System.Windows.Forms.RadioButton();
			this.radioButton9 = new System.Windows.Forms.RadioButton();
			this.radioButton10 = new System.Windows.Forms.RadioButton();
			this.radioButton11 = new System.Windows.Forms.RadioButton();
			this.radioButton12 = new System.Windows.Forms.RadioButton();
			this.label43 = new System.Windows.Forms.Label();
			this.textBox49 = new System.Windows.Forms.TextBox();
			this.button23 = new System.Windows.Forms.Button();
			this.button26 = new System.Windows.Forms.Button();
			this.button25 = new System.Windows.Forms.Button();
			this.button24 = new System.Windows.Forms.Button();
			this.tabPage7 = new System.Windows.Forms.TabPage();
			this.label44 = new System.Windows.Forms.Label();
			this.radioButton15 = new System.Windows.Forms.RadioButton();
			this.radioButton16 = new System.Windows.Forms.RadioButton();
			this.radioButton17 = new System.Windows.Forms.RadioButton();
			this.label45 = new System.Windows.Forms.Label();
			this.textBox26 = new System.Windows.Forms.TextBox();
			this.label46 = new System.Windows.Forms.Label();
			this.textBox27 = new System.Windows.Forms.TextBox();
			this.button111 = new System.Windows.Forms.Button();
			this.button43 = new System.Windows.Forms.Button();
			this.label47 = new System.Windows.Forms.Label();
			this.label90 = new System.Windows.Forms.Label();
			this.label48 = new System.Windows.Forms.Label();
			this.label89 = new System.Windows.Forms.Label();
			this.button42 = new System.Windows.Forms.Button();
			this.button90 = new System.Windows.Forms.Button();
			this.label93 = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.tabPage8 = new System.Windows.Forms.TabPage();
			this.label49 = new System.Windows.Forms.Label();
			this.label50 = new System.Windows.Forms.Label();
			this.textBox54 = new System.Windows.Forms.TextBox();
			this.button106 = new System.Windows.Forms.Button();
			this.button107 = new System.Windows.Forms.Button();
			this.button109 = new System.Windows.Forms.Button();
			this.label51 = new System.Windows.Forms.Label();
			this.button86 = new System.Windows.Forms.Button();
			this.button85 = new System.Windows.Forms.Button();
			this.button87 = new System.Windows.Forms.Button();
			this.button97 = new System.Windows.Forms.Button();
			this.listBox1 = new System.Windows.Forms.ListBox();
			this.label52 = new System.Windows.Forms.Label();
			this.button99 = new System.Windows.Forms.Button();
			this.button98 = new System.Windows.Forms.Button();
			this.button100 = new System.Windows.Forms.Button();
			this.button101 = new System.Windows.Forms.Button();
			this.listBox2 = new System.Windows.Forms.ListBox();
			this.button104 = new System.Windows.Forms.Button();
			this.label53 = new System.Windows.Forms.Label();
			this.label54 = new System.Windows.Forms.Label();
			this.textBox52 = new System.Windows.Forms.TextBox();
			this.label55 = new System.Windows.Forms.Label();
			this.textBox53 = new System.Windows.Forms.TextBox();
			this.checkBox14 = new System.Windows.Forms.CheckBox();
			this.checkBox15 = new System.Windows.Forms.CheckBox();
			this.button102 = new System.Windows.Forms.Button();
			this.button105 = new System.Windows.Forms.Button();
			this.button103 = new System.Windows.Forms.Button();
			this.button108 = new System.Windows.Forms.Button();
			this.tabPage9 = new System.Windows.Forms.TabPage();
			this.label56 = new System.Windows.Forms.Label();
			this.label60 = new System.Windows.Forms.Label();
			this.label61 = new System.Windows.Forms.Label();
			this.label62 = new System.Windows.Forms.Label();
			this.textBox18 = new System.Windows.Forms.TextBox();
			this.label58 = new System.Windows.Forms.Label();
			this.button91 = new System.Windows.Forms.Button();
			this.button31 = new System.Windows.Forms.Button();
			this.label63 = new System.Windows.Forms.Label();
			this.textBox15 = new System.Windows.Forms.TextBox();
			this.label64 = new System.Windows.Forms.Label();
			this.textBox16 = new System.Windows.Forms.TextBox();
			this.label65 = new System.Windows.Forms.Label();
			this.textBox21 = new System.Windows.Forms.TextBox();
			this.label70 = new System.Windows.Forms.Label();
			this.textBox17 = new System.Windows.Forms.TextBox();
			this.label74 = new System.Windows.Forms.Label();
			this.textBox45 = new System.Windows.Forms.TextBox();
			this.button29 = new System.Windows.Forms.Button();
			this.button27 = new System.Windows.Forms.Button();
			this.button28 = new System.Windows.Forms.Button();
			this.button76 = new System.Windows.Forms.Button();
			this.button30 = new System.Windows.Forms.Button();
			this.label68 = new System.Windows.Forms.Label();
			this.label78 = new System.Windows.Forms.Label();
			this.label73 = new System.Windows.Forms.Label();
			this.label79 = new System.Windows.Forms.Label();
			this.textBox19 = new System.Windows.Forms.TextBox();
			this.label59 = new System.Windows.Forms.Label();
			this.button92 = new System.Windows.Forms.Button();
			this.button32 = new System.Windows.Forms.Button();
			this.label69 = new System.Windows.Forms.Label();
			this.textBox20 = new System.Windows.Forms.TextBox();
			this.label134 = new System.Windows.Forms.Label();
			this.textBox46 = new System.Windows.Forms.TextBox();
			this.button35 = new System.Windows.Forms.Button();
			this.button33 = new System.Windows.Forms.Button();
			this.button34 = new System.Windows.Forms.Button();
			this.button77 = new System.Windows.Forms.Button();
			this.button40 = new System.Windows.Forms.Button();
			this.label80 = new System.Windows.Forms.Label();
			this.label81 = new System.Windows.Forms.Label();
			this.label77 = new System.Windows.Forms.Label();
			this.label82 = new System.Windows.Forms.Label();
			this.textBox22 = new System.Windows.Forms.TextBox();
			this.label66 = new System.Windows.Forms.Label();
			this.button93 = new System.Windows.Forms.Button();
			this.button36 = new System.Windows.Forms.Button();
			this.label83 = new System.Windows.Forms.Label();
			this.textBox23 = new System.Windows.Forms.TextBox();
			this.label84 = new System.Windows.Forms.Label();
			this.textBox24 = new System.Windows.Forms.TextBox();
			this.label85 = new System.Windows.Forms.Label();
			this.textBox25 = new System.Windows.Forms.TextBox();
			this.button39 = new System.Windows.Forms.Button();
			this.button37 = new System.Windows.Forms.Button();
			this.button38 = new System.Windows.Forms.Button();
			this.button78 = new System.Windows.Forms.Button();
			this.button41 = new System.Windows.Forms.Button();
			this.tabPage10 = new System.Windows.Forms.TabPage();
			this.tabControl2 = new System.Windows.Forms.TabControl();
			this.tabPage11 = new System.Windows.Forms.TabPage();
			this.label86 = new System.Windows.Forms.Label();
			this.label76 = new System.Windows.Forms.Label();
			this.checkBox6 = new System.Windows.Forms.CheckBox();
			this.textBox28 = new System.Windows.Forms.TextBox();
			this.checkBox7 = new System.Windows.Forms.CheckBox();
			this.textBox29 = new System.Windows.Forms.TextBox();
			this.button47 = new System.Windows.Forms.Button();
			this.button45 = new System.Windows.Forms.Button();
			this.button46 = new System.Windows.Forms.Button();
			this.button44 = new System.Windows.Forms.Button();
			this.label87 = new System.Windows.Forms.Label();
			this.label143 = new System.Windows.Forms.Label();
			this.checkBox9 = new System.Windows.Forms.CheckBox();
			this.checkBox8 = new System.Windows.Forms.CheckBox();
			this.button94 = new System.Windows.Forms.Button();
			this.button48 = new System.Windows.Forms.Button();
			this.button50 = new System.Windows.Forms.Button();
			this.button49 = new System.Windows.Forms.Button();
			this.button51 = new System.Windows.Forms.Button();
			this.label88 = new System.Windows.Forms.Label();
			this.label144 = new System.Windows.Forms.Label();
			this.label91 = new System.Windows.Forms.Label();
			this.textBox30 = new System.Windows.Forms.TextBox();
			this.label92 = new System.Windows.Forms.Label();
			this.textBox31 = new System.Windows.Forms.TextBox();
			this.button55 = new System.Windows.Forms.Button();
			this.button53 = new System.Windows.Forms.Button();
			this.button54 = new System.Windows.Forms.Button();
			this.button52 = new System.Windows.Forms.Button();
			this.tabPage13 = new System.Windows.Forms.TabPage();
			this.label94 = new System.Windows.Forms.Label();
			this.label95 = new System.Windows.Forms.Label();
			this.textBox32 = new System.Windows.Forms.TextBox();
			this.label96 = new System.Windows.Forms.Label();
			this.textBox33 = new System.Windows.Forms.TextBox();
			this.checkBox10 = new System.Windows.Forms.CheckBox();
			this.button58 = new System.Windows.Forms.Button();
			this.button56 = new System.Windows.Forms.Button();
			this.label97 = new System.Windows.Forms.Label();
			this.radioButton14 = new System.Windows.Forms.RadioButton();
			this.label216 = new System.Windows.Forms.Label();
			this.radioButton18 = new System.Windows.Forms.RadioButton();
			this.radioButton19 = new System.Windows.Forms.RadioButton();
			this.label98 = new System.Windows.Forms.Label();
			this.textBox35 = new System.Windows.Forms.TextBox();
			this.label99 = new System.Windows.Forms.Label();
			this.textBox36 = new System.Windows.Forms.TextBox();
			this.label100 = new System.Windows.Forms.Label();
			this.textBox37 = new System.Windows.Forms.TextBox();
			this.checkBox11 = new System.Windows.Forms.CheckBox();
			this.button61 = new System.Windows.Forms.Button();
			this.button59 = new System.Windows.Forms.Button();
			this.tabPage12 = new System.Windows.Forms.TabPage();
			this.label103 = new System.Windows.Forms.Label();
			this.label110 = new System.Windows.Forms.Label();
			this.textBox38 = new System.Windows.Forms.TextBox();
			this.label101 = new System.Windows.Forms.Label();
			this.hScrollBar1 = new System.Windows.Forms.HScrollBar();
			this.label67 = new System.Windows.Forms.Label();
			this.button64 = new System.Windows.Forms.Button();
			this.button62 = new System.Windows.Forms.Button();
			this.button63 = new System.Windows.Forms.Button();
			this.button65 = new System.Windows.Forms.Button();
			this.label142 = new System.Windows.Forms.Label();
			this.label141 = new System.Windows.Forms.Label();
			this.textBox50 = new System.Windows.Forms.TextBox();
			this.label102 = new System.Windows.Forms.Label();
			this.hScrollBar2 = new System.Windows.Forms.HScrollBar();
			this.label71 = new System.Windows.Forms.Label();
			this.button82 = new System.Windows.Forms.Button();
			this.button80 = new System.Windows.Forms.Button();
			this.button81 = new System.Windows.Forms.Button();
			this.button79 = new System.Windows.Forms.Button();
			this.label115 = new System.Windows.Forms.Label();
			this.label116 = new System.Windows.Forms.Label();
			this.textBox42 = new System.Windows.Forms.TextBox();
			this.label104 = new System.Windows.Forms.Label();
			this.hScrollBar4 = new System.Windows.Forms.HScrollBar();
			this.label75 = new System.Windows.Forms.Label();
			this.button71 = new System.Windows.Forms.Button();
			this.button69 = new System.Windows.Forms.Button();
			this.button70 = new System.Windows.Forms.Button();
			this.button73 = new System.Windows.Forms.Button();
			this.label121 = new System.Windows.Forms.Label();
			this.button75 = new System.Windows.Forms.Button();
			this.label122 = new System.Windows.Forms.Label();
			this.textBox44 = new System.Windows.Forms.TextBox();
			this.label105 = new System.Windows.Forms.Label();
			this.label126 = new System.Windows.Forms.Label();
			this.label106 = new System.Windows.Forms.Label();
			this.label132 = new System.Windows.Forms.Label();
			this.tabPage14 = new System.Windows.Forms.TabPage();
			this.label111 = new System.Windows.Forms.Label();
			this.radioButton20 = new System.Windows.Forms.RadioButton();
			this.radioButton21 = new System.Windows.Forms.RadioButton();
			this.label107 = new System.Windows.Forms.Label();
			this.textBox39 = new System.Windows.Forms.TextBox();
			this.label108 = new System.Windows.Forms.Label();
			this.textBox40 = new System.Windows.Forms.TextBox();
			this.label109 = new System.Windows.Forms.Label();
			this.textBox41 = new System.Windows.Forms.TextBox();
			this.checkBox12 = new System.Windows.Forms.CheckBox();
			this.label112 = new System.Windows.Forms.Label();
			this.hScrollBar3 = new System.Windows.Forms.HScrollBar();
			this.label72 = new System.Windows.Forms.Label();
			this.button68 = new System.Windows.Forms.Button();
			this.button66 = new System.Windows.Forms.Button();
			this.button67 = new System.Windows.Forms.Button();
			this.button72 = new System.Windows.Forms.Button();
			this.label113 = new System.Windows.Forms.Label();
			this.button74 = new System.Windows.Forms.Button();
			this.label114 = new System.Windows.Forms.Label();
			this.textBox43 = new System.Windows.Forms.TextBox();
			this.label117 = new System.Windows.Forms.Label();
			this.label125 = new System.Windows.Forms.Label();
			this.label118 = new System.Windows.Forms.Label();
			this.label131 = new System.Windows.Forms.Label();
			this.tabPage15 = new System.Windows.Forms.TabPage();
			this.label119 = new System.Windows.Forms.Label();
			this.label120 = new System.Windows.Forms.Label();
			this.radioButton25 = new System.Windows.Forms.RadioButton();
			this.radioButton24 = new System.Windows.Forms.RadioButton();
			this.label123 = new System.Windows.Forms.Label();
			this.radioButton26 = new System.Windows.Forms.RadioButton();
			this.radioButton27 = new System.Windows.Forms.RadioButton();
			this.radioButton28 = new System.Windows.Forms.RadioButton();
			this.radioButton29 = new System.Windows.Forms.RadioButton();
			this.radioButton30 = new System.Windows.Forms.RadioButton();
			this.radioButton31 = new System.Windows.Forms.RadioButton();
			this.radioButton32 = new System.Windows.Forms.RadioButton();
			this.label159 = new System.Windows.Forms.Label();
			this.radioButton33 = new System.Windows.Forms.RadioButton();
			this.radioButton34 = new System.Windows.Forms.RadioButton();
			this.radioButton35 = new System.Windows.Forms.RadioButton();
			this.radioButton36 = new System.Windows.Forms.RadioButton();
			this.radioButton37 = new System.Windows.Forms.RadioButton();
			this.radioButton38 = new System.Windows.Forms.RadioButton();
			this.radioButton39 = new System.Windows.Forms.RadioButton();
			this.label124 = new System.Windows.Forms.Label();
			this.radioButton40 = new System.Windows.Forms.RadioButton();
			this.radioButton41 = new System.Windows.Forms.RadioButton();
			this.button60 = new System.Windows.Forms.Button();
			this.contextMenu1 = new System.Windows.Forms.ContextMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.timer2 = new System.Windows.Forms.Timer(this.components);
			this.toolTip3 = new System.Windows.Forms.ToolTip(this.components);
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.tabControl1.SuspendLayout();
			this.tabPage4.SuspendLayout();
			this.tabControl4.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.tabPage3.SuspendLayout();
			this.tabPage5.SuspendLayout();
			this.tabPage6.SuspendLayout();
			this.tabPage7.SuspendLayout();
			this.tabPage8.SuspendLayout();
			this.tabPage9.SuspendLayout();
			this.tabPage10.SuspendLayout();
			this.tabControl2.SuspendLayout();
			this.tabPage11.SuspendLayout();
			this.tabPage13.SuspendLayout();
			this.tabPage12.SuspendLayout();
			this.tabPage14.SuspendLayout();
			this.tabPage15.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage4);
			this.tabControl1.Controls.Add(this.tabPage8);
			this.tabControl1.Controls.Add(this.tabPage9);
			this.tabControl1.Controls.Add(this.tabPage10);
			this.tabControl1.Controls.Add(this.tabPage15);
			this.tabControl1.Location = new System.Drawing.Point(0, 0);
			this.tabControl1.Multiline = true;
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(232, 580);
			this.tabControl1.TabIndex = 0;
			// 
			// tabPage4
			// 
			this.tabPage4.Controls.Add(this.tabControl4);
			this.tabPage4.Location = new System.Drawing.Point(4, 40);
			this.tabPage4.Name = "tabPage4";
			this.tabPage4.TabIndex = 0;
			this.tabPage4.Text = "モデル";
			// 
			// tabControl4
			// 
			this.tabControl4.Controls.Add(this.tabPage1);
			this.tabControl4.Controls.Add(this.tabPage2);
			this.tabControl4.Controls.Add(this.tabPage3);
			this.tabControl4.Controls.Add(this.tabPage5);
			this.tabControl4.Controls.Add(this.tabPage6);
			this.tabControl4.Controls.Add(this.tabPage7);
			this.tabControl4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl4.Multiline = true;
			this.tabControl4.Name = "tabControl4";
			this.tabControl4.SelectedIndex = 0;
			this.tabControl4.TabIndex = 0;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.label1);
			this.tabPage1.Controls.Add(this.radioButton1);
			this.tabPage1.Controls.Add(this.label182);
			this.tabPage1.Controls.Add(this.radioButton2);
			this.tabPage1.Controls.Add(this.label183);
			this.tabPage1.Controls.Add(this.button95);
			this.tabPage1.Controls.Add(this.button110);
			this.tabPage1.Controls.Add(this.label2);
			this.tabPage1.Controls.Add(this.button2);
			this.tabPage1.Controls.Add(this.label3);
			this.tabPage1.Controls.Add(this.label8);
			this.tabPage1.Controls.Add(this.button1);
			this.tabPage1.Controls.Add(this.label4);
			this.tabPage1.Controls.Add(this.label9);
			this.tabPage1.Controls.Add(this.label5);
			this.tabPage1.Controls.Add(this.textBox1);
			this.tabPage1.Controls.Add(this.label6);
			this.tabPage1.Controls.Add(this.textBox2);
			this.tabPage1.Controls.Add(this.label7);
			this.tabPage1.Controls.Add(this.button4);
			this.tabPage1.Controls.Add(this.button3);
			this.tabPage1.Controls.Add(this.button88);
			this.tabPage1.Controls.Add(this.label10);
			this.tabPage1.Controls.Add(this.checkBox1);
			this.tabPage1.Controls.Add(this.label11);
			this.tabPage1.Controls.Add(this.textBox3);
			this.tabPage1.Controls.Add(this.button5);
			this.tabPage1.Controls.Add(this.button6);
			this.tabPage1.Controls.Add(this.button7);
			this.tabPage1.Controls.Add(this.label12);
			this.tabPage1.Controls.Add(this.button8);
			this.tabPage1.Location = new System.Drawing.Point(4, 40);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "要素";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(4, 4);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(200, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "■要素の次数";
			// 
			// radioButton1
			// 
			this.radioButton1.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButton1.BackColor = System.Drawing.Color.Lavender;
			this.radioButton1.Checked = true;
			this.radioButton1.Location = new System.Drawing.Point(4, 22);
			this.radioButton1.Name = "radioButton1";
			this.radioButton1.Size = new System.Drawing.Size(64, 20);
			this.radioButton1.TabIndex = 1;
			this.radioButton1.Text = "1次要素";
			this.radioButton1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip3.SetToolTip(this.radioButton1, "1次要素（4節点）でﾓﾃﾞﾙを作成");
			this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged_1);
			// 
			// label182
			// 
			this.label182.BackColor = System.Drawing.Color.Black;
			this.label182.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label182.ForeColor = System.Drawing.Color.Aqua;
			this.label182.Location = new System.Drawing.Point(70, 22);
			this.label182.Name = "label182";
			this.label182.Size = new System.Drawing.Size(32, 20);
			this.label182.TabIndex = 2;
			this.label182.Text = "1次";
			this.label182.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// radioButton2
			// 
			this.radioButton2.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButton2.Location = new System.Drawing.Point(106, 22);
			this.radioButton2.Name = "radioButton2";
			this.radioButton2.Size = new System.Drawing.Size(64, 20);
			this.radioButton2.TabIndex = 3;
			this.radioButton2.Text = "2次要素";
			this.radioButton2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip3.SetToolTip(this.radioButton2, "2次要素（8節点）でﾓﾃﾞﾙを作成");
			this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged_1);
			// 
			// label183
			// 
			this.label183.BackColor = System.Drawing.Color.Black;
			this.label183.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label183.ForeColor = System.Drawing.Color.Gray;
			this.label183.Location = new System.Drawing.Point(172, 22);
			this.label183.Name = "label183";
			this.label183.Size = new System.Drawing.Size(32, 20);
			this.label183.TabIndex = 4;
			this.label183.Text = "2次";
			this.label183.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// button95
			// 
			this.button95.Location = new System.Drawing.Point(4, 46);
			this.button95.Name = "button95";
			this.button95.Size = new System.Drawing.Size(100, 22);
			this.button95.TabIndex = 5;
			this.button95.Text = "1次→2次";
			this.toolTip3.SetToolTip(this.button95, "1次要素を2次要素に変換");
			this.button95.Click += new System.EventHandler(this.button95_Click);
			// 
			// button110
			// 
			this.button110.Location = new System.Drawing.Point(108, 46);
			this.button110.Name = "button110";
			this.button110.Size = new System.Drawing.Size(100, 22);
			this.button110.TabIndex = 6;
			this.button110.Text = "2次→1次";
			this.toolTip3.SetToolTip(this.button110, "2次要素を1次要素に変換");
			this.button110.Click += new System.EventHandler(this.button110_Click);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(4, 76);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(200, 16);
			this.label2.TabIndex = 7;
			this.label2.Text = "■要素の作成";
			// 
			// button2
			// 
			this.button2.Location = new System.Drawing.Point(4, 94);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(100, 22);
			this.button2.TabIndex = 8;
			this.button2.Text = "ｶｰｿﾙ指定";
			this.toolTip3.SetToolTip(this.button2, "ｶｰｿﾙで4節点を指定して要素を作成");
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(108, 97);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(44, 16);
			this.label3.TabIndex = 9;
			this.label3.Text = "要素数";
			// 
			// label8
			// 
			this.label8.BackColor = System.Drawing.Color.Black;
			this.label8.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label8.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label8.ForeColor = System.Drawing.Color.Aqua;
			this.label8.Location = new System.Drawing.Point(152, 94);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(56, 19);
			this.label8.TabIndex = 10;
			this.label8.Text = "0";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.toolTip3.SetToolTip(this.label8, "現在の要素数");
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(4, 118);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(100, 22);
			this.button1.TabIndex = 11;
			this.button1.Text = "座標入力";
			this.toolTip3.SetToolTip(this.button1, "x,yの座標値で節点を指定して要素を作成");
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(108, 121);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(44, 16);
			this.label4.TabIndex = 12;
			this.label4.Text = "節点数";
			// 
			// label9
			// 
			this.label9.BackColor = System.Drawing.Color.Black;
			this.label9.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label9.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label9.ForeColor = System.Drawing.Color.Aqua;
			this.label9.Location = new System.Drawing.Point(152, 118);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(56, 19);
			this.label9.TabIndex = 13;
			this.label9.Text = "0";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.toolTip3.SetToolTip(this.label9, "現在の節点数");
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(4, 146);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(14, 16);
			this.label5.TabIndex = 14;
			this.label5.Text = "x";
			// 
			// textBox1
			// 
			this.textBox1.Location = new System.Drawing.Point(18, 144);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(86, 19);
			this.textBox1.TabIndex = 15;
			this.textBox1.Text = "0";
			this.toolTip3.SetToolTip(this.textBox1, "指定する節点のx座標値");
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(108, 146);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(14, 16);
			this.label6.TabIndex = 16;
			this.label6.Text = "y";
			// 
			// textBox2
			// 
			this.textBox2.Location = new System.Drawing.Point(122, 144);
			this.textBox2.Name = "textBox2";
			this.textBox2.Size = new System.Drawing.Size(86, 19);
			this.textBox2.TabIndex = 17;
			this.textBox2.Text = "0";
			this.toolTip3.SetToolTip(this.textBox2, "指定する節点のy座標値");
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(4, 174);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(200, 16);
			this.label7.TabIndex = 18;
			this.label7.Text = "■要素の削除";
			// 
			// button4
			// 
			this.button4.Location = new System.Drawing.Point(4, 192);
			this.button4.Name = "button4";
			this.button4.Size = new System.Drawing.Size(66, 22);
			this.button4.TabIndex = 19;
			this.button4.Text = "要素選択";
			this.toolTip3.SetToolTip(this.button4, "削除する要素のｶｰｿﾙ指定");
			this.button4.Click += new System.EventHandler(this.button4_Click);
			// 
			// button3
			// 
			this.button3.Location = new System.Drawing.Point(72, 192);
			this.button3.Name = "button3";
			this.button3.Size = new System.Drawing.Size(66, 22);
			this.button3.TabIndex = 20;
			this.button3.Text = "削除実行";
			this.toolTip3.SetToolTip(this.button3, "ｶｰｿﾙ選択された要素の削除実行");
			this.button3.Click += new System.EventHandler(this.button3_Click);
			// 
			// button88
			// 
			this.button88.Location = new System.Drawing.Point(140, 192);
			this.button88.Name = "button88";
			this.button88.Size = new System.Drawing.Size(68, 22);
			this.button88.TabIndex = 21;
			this.button88.Text = "全要素削除";
			this.toolTip3.SetToolTip(this.button88, "全要素の削除実行");
			this.button88.Click += new System.EventHandler(this.button88_Click);
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(4, 222);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(200, 16);
			this.label10.TabIndex = 22;
			this.label10.Text = "■節点マージ";
			// 
			// checkBox1
			// 
			this.checkBox1.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox1.BackColor = System.Drawing.Color.PaleGoldenrod;
			this.checkBox1.Checked = true;
			this.checkBox1.Location = new System.Drawing.Point(4, 240);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new System.Drawing.Size(76, 20);
			this.checkBox1.TabIndex = 23;
			this.checkBox1.Text = "自動判定";
			this.checkBox1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip3.SetToolTip(this.checkBox1, "結合する節点の誤差を自動で判定");
			this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(84, 243);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(36, 16);
			this.label11.TabIndex = 24;
			this.label11.Text = "誤差";
			// 
			// textBox3
			// 
			this.textBox3.Enabled = false;
			this.textBox3.Location = new System.Drawing.Point(120, 240);
			this.textBox3.Name = "textBox3";
			this.textBox3.Size = new System.Drawing.Size(88, 19);
			this.textBox3.TabIndex = 25;
			this.textBox3.Text = "1.000E-004";
			this.toolTip3.SetToolTip(this.textBox3, "結合と判定する節点間距離");
			// 
			// button5
			// 
			this.button5.Location = new System.Drawing.Point(4, 264);
			this.button5.Name = "button5";
			this.button5.Size = new System.Drawing.Size(100, 22);
			this.button5.TabIndex = 26;
			this.button5.Text = "全節点マージ";
			this.toolTip3.SetToolTip(this.button5, "全節点を対象にﾏｰｼﾞ実行");
			this.button5.Click += new System.EventHandler(this.button5_Click);
			// 
			// button6
			// 
			this.button6.Location = new System.Drawing.Point(4, 288);
			this.button6.Name = "button6";
			this.button6.Size = new System.Drawing.Size(100, 22);
			this.button6.TabIndex = 27;
			this.button6.Text = "節点選択";
			this.toolTip3.SetToolTip(this.button6, "ﾏｰｼﾞする節点のｶｰｿﾙ指定");
			this.button6.Click += new System.EventHandler(this.button6_Click);
			// 
			// button7
			// 
			this.button7.Location = new System.Drawing.Point(108, 288);
			this.button7.Name = "button7";
			this.button7.Size = new System.Drawing.Size(100, 22);
			this.button7.TabIndex = 28;
			this.button7.Text = "マージ実行";
			this.toolTip3.SetToolTip(this.button7, "ｶｰｿﾙ選択された節点のﾏｰｼﾞ実行");
			this.button7.Click += new System.EventHandler(this.button7_Click);
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(4, 318);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(200, 16);
			this.label12.TabIndex = 29;
			this.label12.Text = "■要素クリーン";
			// 
			// button8
			// 
			this.button8.Location = new System.Drawing.Point(4, 336);
			this.button8.Name = "button8";
			this.button8.Size = new System.Drawing.Size(100, 22);
			this.button8.TabIndex = 30;
			this.button8.Text = "要素クリーン";
			this.toolTip3.SetToolTip(this.button8, "裏返った要素の反転と潰れた要素の削除");
			this.button8.Click += new System.EventHandler(this.button8_Click);
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.label212);
			this.tabPage2.Controls.Add(this.radioButton3);
			this.tabPage2.Controls.Add(this.label213);
			this.tabPage2.Controls.Add(this.radioButton4);
			this.tabPage2.Controls.Add(this.label13);
			this.tabPage2.Controls.Add(this.label14);
			this.tabPage2.Controls.Add(this.textBox4);
			this.tabPage2.Controls.Add(this.label15);
			this.tabPage2.Controls.Add(this.textBox5);
			this.tabPage2.Controls.Add(this.label16);
			this.tabPage2.Controls.Add(this.textBox6);
			this.tabPage2.Controls.Add(this.label17);
			this.tabPage2.Controls.Add(this.textBox7);
			this.tabPage2.Controls.Add(this.label18);
			this.tabPage2.Controls.Add(this.textBox34);
			this.tabPage2.Controls.Add(this.label19);
			this.tabPage2.Controls.Add(this.textBox51);
			this.tabPage2.Controls.Add(this.button9);
			this.tabPage2.Controls.Add(this.button84);
			this.tabPage2.Controls.Add(this.label20);
			this.tabPage2.Controls.Add(this.label29);
			this.tabPage2.Controls.Add(this.label21);
			this.tabPage2.Controls.Add(this.label30);
			this.tabPage2.Controls.Add(this.label22);
			this.tabPage2.Controls.Add(this.label31);
			this.tabPage2.Controls.Add(this.label23);
			this.tabPage2.Controls.Add(this.label32);
			this.tabPage2.Controls.Add(this.button10);
			this.tabPage2.Controls.Add(this.button57);
			this.tabPage2.Controls.Add(this.button89);
			this.tabPage2.Location = new System.Drawing.Point(4, 40);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "分割";
			// 
			// label212
			// 
			this.label212.BackColor = System.Drawing.Color.Lime;
			this.label212.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label212.Location = new System.Drawing.Point(4, 8);
			this.label212.Name = "label212";
			this.label212.Size = new System.Drawing.Size(12, 12);
			this.label212.TabIndex = 0;
			this.label212.Text = "";
			// 
			// radioButton3
			// 
			this.radioButton3.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButton3.BackColor = System.Drawing.Color.Lavender;
			this.radioButton3.Checked = true;
			this.radioButton3.Location = new System.Drawing.Point(20, 4);
			this.radioButton3.Name = "radioButton3";
			this.radioButton3.Size = new System.Drawing.Size(100, 20);
			this.radioButton3.TabIndex = 1;
			this.radioButton3.Text = "要素分割";
			this.radioButton3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip3.SetToolTip(this.radioButton3, "選択した要素を分割");
			this.radioButton3.CheckedChanged += new System.EventHandler(this.radioButton3_CheckedChanged);
			// 
			// label213
			// 
			this.label213.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label213.Location = new System.Drawing.Point(4, 32);
			this.label213.Name = "label213";
			this.label213.Size = new System.Drawing.Size(12, 12);
			this.label213.TabIndex = 2;
			this.label213.Text = "";
			// 
			// radioButton4
			// 
			this.radioButton4.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButton4.Location = new System.Drawing.Point(20, 28);
			this.radioButton4.Name = "radioButton4";
			this.radioButton4.Size = new System.Drawing.Size(100, 20);
			this.radioButton4.TabIndex = 3;
			this.radioButton4.Text = "カーブ→要素";
			this.radioButton4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip3.SetToolTip(this.radioButton4, "選択したカーブに囲まれた領域を要素に変換");
			this.radioButton4.CheckedChanged += new System.EventHandler(this.radioButton4_CheckedChanged);
			// 
			// label13
			// 
			this.label13.Location = new System.Drawing.Point(4, 56);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(200, 16);
			this.label13.TabIndex = 4;
			this.label13.Text = "■分割数・不等比";
			// 
			// label14
			// 
			this.label14.Location = new System.Drawing.Point(4, 76);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(56, 16);
			this.label14.TabIndex = 5;
			this.label14.Text = "エッジ1,3";
			// 
			// textBox4
			// 
			this.textBox4.Location = new System.Drawing.Point(60, 74);
			this.textBox4.Name = "textBox4";
			this.textBox4.Size = new System.Drawing.Size(40, 19);
			this.textBox4.TabIndex = 6;
			this.textBox4.Text = "2";
			this.toolTip3.SetToolTip(this.textBox4, "エッジ1,3（カーブ1,3）の分割数");
			// 
			// label15
			// 
			this.label15.Location = new System.Drawing.Point(104, 76);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(32, 16);
			this.label15.TabIndex = 7;
			this.label15.Text = "不等";
			// 
			// textBox5
			// 
			this.textBox5.Location = new System.Drawing.Point(136, 74);
			this.textBox5.Name = "textBox5";
			this.textBox5.Size = new System.Drawing.Size(72, 19);
			this.textBox5.TabIndex = 8;
			this.textBox5.Text = "1";
			this.toolTip3.SetToolTip(this.textBox5, "エッジ1,3（カーブ1,3）の不等比");
			// 
			// label16
			// 
			this.label16.Location = new System.Drawing.Point(4, 100);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(56, 16);
			this.label16.TabIndex = 9;
			this.label16.Text = "エッジ2,4";
			// 
			// textBox6
			// 
			this.textBox6.Location = new System.Drawing.Point(60, 98);
			this.textBox6.Name = "textBox6";
			this.textBox6.Size = new System.Drawing.Size(40, 19);
			this.textBox6.TabIndex = 10;
			this.textBox6.Text = "2";
			this.toolTip3.SetToolTip(this.textBox6, "エッジ2,4（カーブ2,4）の分割数");
			// 
			// label17
			// 
			this.label17.Location = new System.Drawing.Point(104, 100);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(32, 16);
			this.label17.TabIndex = 11;
			this.label17.Text = "不等";
			// 
			// textBox7
			// 
			this.textBox7.Location = new System.Drawing.Point(136, 98);
			this.textBox7.Name = "textBox7";
			this.textBox7.Size = new System.Drawing.Size(72, 19);
			this.textBox7.TabIndex = 12;
			this.textBox7.Text = "1";
			this.toolTip3.SetToolTip(this.textBox7, "エッジ2,4（カーブ2,4）の不等比");
			// 
			// label18
			// 
			this.label18.Location = new System.Drawing.Point(4, 124);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(100, 16);
			this.label18.TabIndex = 13;
			this.label18.Text = "修正反復数N";
			// 
			// textBox34
			// 
			this.textBox34.Enabled = false;
			this.textBox34.Location = new System.Drawing.Point(104, 122);
			this.textBox34.Name = "textBox34";
			this.textBox34.Size = new System.Drawing.Size(104, 19);
			this.textBox34.TabIndex = 14;
			this.textBox34.Text = "200";
			this.toolTip3.SetToolTip(this.textBox34, "カーブ～要素変換の修正反復数");
			// 
			// label19
			// 
			this.label19.Location = new System.Drawing.Point(4, 148);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(100, 16);
			this.label19.TabIndex = 15;
			this.label19.Text = "緩和係数α";
			// 
			// textBox51
			// 
			this.textBox51.Enabled = false;
			this.textBox51.Location = new System.Drawing.Point(104, 146);
			this.textBox51.Name = "textBox51";
			this.textBox51.Size = new System.Drawing.Size(104, 19);
			this.textBox51.TabIndex = 16;
			this.textBox51.Text = "0.3";
			this.toolTip3.SetToolTip(this.textBox51, "カーブ～要素変換の反復緩和係数（0～1）");
			// 
			// button9
			// 
			this.button9.Location = new System.Drawing.Point(4, 172);
			this.button9.Name = "button9";
			this.button9.Size = new System.Drawing.Size(100, 22);
			this.button9.TabIndex = 17;
			this.button9.Text = "要素選択";
			this.toolTip3.SetToolTip(this.button9, "分割する要素のｶｰｿﾙ指定");
			this.button9.Click += new System.EventHandler(this.button9_Click);
			// 
			// button84
			// 
			this.button84.Location = new System.Drawing.Point(108, 172);
			this.button84.Name = "button84";
			this.button84.Size = new System.Drawing.Size(100, 22);
			this.button84.TabIndex = 18;
			this.button84.Text = "カーブ選択";
			this.toolTip3.SetToolTip(this.button84, "要素に変換するカーブ（4本）のｶｰｿﾙ指定");
			this.button84.Click += new System.EventHandler(this.button84_Click);
			// 
			// label20
			// 
			this.label20.Location = new System.Drawing.Point(4, 200);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(48, 16);
			this.label20.TabIndex = 19;
			this.label20.Text = "カーブ1";
			// 
			// label29
			// 
			this.label29.BackColor = System.Drawing.Color.Black;
			this.label29.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label29.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label29.ForeColor = System.Drawing.Color.Aqua;
			this.label29.Location = new System.Drawing.Point(52, 198);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(52, 19);
			this.label29.TabIndex = 20;
			this.label29.Text = "";
			this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label21
			// 
			this.label21.Location = new System.Drawing.Point(108, 200);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(48, 16);
			this.label21.TabIndex = 21;
			this.label21.Text = "カーブ2";
			// 
			// label30
			// 
			this.label30.BackColor = System.Drawing.Color.Black;
			this.label30.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label30.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label30.ForeColor = System.Drawing.Color.Aqua;
			this.label30.Location = new System.Drawing.Point(156, 198);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(52, 19);
			this.label30.TabIndex = 22;
			this.label30.Text = "";
			this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label22
			// 
			this.label22.Location = new System.Drawing.Point(4, 224);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(48, 16);
			this.label22.TabIndex = 23;
			this.label22.Text = "カーブ3";
			// 
			// label31
			// 
			this.label31.BackColor = System.Drawing.Color.Black;
			this.label31.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label31.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label31.ForeColor = System.Drawing.Color.Aqua;
			this.label31.Location = new System.Drawing.Point(52, 222);
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size(52, 19);
			this.label31.TabIndex = 24;
			this.label31.Text = "";
			this.label31.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label23
			// 
			this.label23.Location = new System.Drawing.Point(108, 224);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(48, 16);
			this.label23.TabIndex = 25;
			this.label23.Text = "カーブ4";
			// 
			// label32
			// 
			this.label32.BackColor = System.Drawing.Color.Black;
			this.label32.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label32.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label32.ForeColor = System.Drawing.Color.Aqua;
			this.label32.Location = new System.Drawing.Point(156, 222);
			this.label32.Name = "label32";
			this.label32.Size = new System.Drawing.Size(52, 19);
			this.label32.TabIndex = 26;
			this.label32.Text = "";
			this.label32.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// button10
			// 
			this.button10.Location = new System.Drawing.Point(4, 250);
			this.button10.Name = "button10";
			this.button10.Size = new System.Drawing.Size(66, 22);
			this.button10.TabIndex = 27;
			this.button10.Text = "実行";
			this.toolTip3.SetToolTip(this.button10, "要素分割/カーブ～要素変換の実行");
			this.button10.Click += new System.EventHandler(this.button10_Click);
			// 
			// button57
			// 
			this.button57.Location = new System.Drawing.Point(72, 250);
			this.button57.Name = "button57";
			this.button57.Size = new System.Drawing.Size(66, 22);
			this.button57.TabIndex = 28;
			this.button57.Text = "停止";
			this.toolTip3.SetToolTip(this.button57, "実行中の要素分割/カーブ～要素変換の停止");
			this.button57.Click += new System.EventHandler(this.button57_Click);
			// 
			// button89
			// 
			this.button89.Location = new System.Drawing.Point(140, 250);
			this.button89.Name = "button89";
			this.button89.Size = new System.Drawing.Size(68, 22);
			this.button89.TabIndex = 29;
			this.button89.Text = "初期設定";
			this.toolTip3.SetToolTip(this.button89, "分割数・不等比を初期値に戻す");
			this.button89.Click += new System.EventHandler(this.button89_Click);
			// 
			// tabPage3
			// 
			this.tabPage3.Controls.Add(this.label24);
			this.tabPage3.Controls.Add(this.label25);
			this.tabPage3.Controls.Add(this.textBox47);
			this.tabPage3.Controls.Add(this.label26);
			this.tabPage3.Controls.Add(this.textBox48);
			this.tabPage3.Controls.Add(this.button11);
			this.tabPage3.Controls.Add(this.label27);
			this.tabPage3.Controls.Add(this.label28);
			this.tabPage3.Controls.Add(this.textBox8);
			this.tabPage3.Controls.Add(this.label33);
			this.tabPage3.Controls.Add(this.textBox9);
			this.tabPage3.Controls.Add(this.label34);
			this.tabPage3.Controls.Add(this.textBox10);
			this.tabPage3.Controls.Add(this.label35);
			this.tabPage3.Controls.Add(this.textBox11);
			this.tabPage3.Controls.Add(this.label36);
			this.tabPage3.Controls.Add(this.textBox12);
			this.tabPage3.Controls.Add(this.checkBox2);
			this.tabPage3.Controls.Add(this.checkBox3);
			this.tabPage3.Controls.Add(this.checkBox4);
			this.tabPage3.Controls.Add(this.label37);
			this.tabPage3.Controls.Add(this.textBox13);
			this.tabPage3.Controls.Add(this.button13);
			this.tabPage3.Controls.Add(this.button12);
			this.tabPage3.Controls.Add(this.button15);
			this.tabPage3.Controls.Add(this.button14);
			this.tabPage3.Controls.Add(this.button96);
			this.tabPage3.Controls.Add(this.button83);
			this.tabPage3.Location = new System.Drawing.Point(4, 40);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.TabIndex = 2;
			this.tabPage3.Text = "移動";
			// 
			// label24
			// 
			this.label24.Location = new System.Drawing.Point(4, 4);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(200, 16);
			this.label24.TabIndex = 0;
			this.label24.Text = "■基準点";
			// 
			// label25
			// 
			this.label25.Location = new System.Drawing.Point(4, 24);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(56, 16);
			this.label25.TabIndex = 1;
			this.label25.Text = "基準点x";
			// 
			// textBox47
			// 
			this.textBox47.Location = new System.Drawing.Point(60, 22);
			this.textBox47.Name = "textBox47";
			this.textBox47.Size = new System.Drawing.Size(148, 19);
			this.textBox47.TabIndex = 2;
			this.textBox47.Text = "0";
			this.toolTip3.SetToolTip(this.textBox47, "回転・拡大の基準点x座標");
			// 
			// label26
			// 
			this.label26.Location = new System.Drawing.Point(4, 46);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(56, 16);
			this.label26.TabIndex = 3;
			this.label26.Text = "基準点y";
			// 
			// textBox48
			// 
			this.textBox48.Location = new System.Drawing.Point(60, 44);
			this.textBox48.Name = "textBox48";
			this.textBox48.Size = new System.Drawing.Size(148, 19);
			this.textBox48.TabIndex = 4;
			this.textBox48.Text = "0";
			this.toolTip3.SetToolTip(this.textBox48, "回転・拡大の基準点y座標");
			// 
			// button11
			// 
			this.button11.Location = new System.Drawing.Point(4, 68);
			this.button11.Name = "button11";
			this.button11.Size = new System.Drawing.Size(100, 22);
			this.button11.TabIndex = 5;
			this.button11.Text = "基準点指定";
			this.toolTip3.SetToolTip(this.button11, "基準点のｶｰｿﾙ指定");
			this.button11.Click += new System.EventHandler(this.button11_Click);
			// 
			// label27
			// 
			this.label27.Location = new System.Drawing.Point(4, 96);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(200, 16);
			this.label27.TabIndex = 6;
			this.label27.Text = "■移動・コピー量";
			// 
			// label28
			// 
			this.label28.Location = new System.Drawing.Point(4, 116);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(56, 16);
			this.label28.TabIndex = 7;
			this.label28.Text = "回転角度";
			// 
			// textBox8
			// 
			this.textBox8.Location = new System.Drawing.Point(60, 114);
			this.textBox8.Name = "textBox8";
			this.textBox8.Size = new System.Drawing.Size(148, 19);
			this.textBox8.TabIndex = 8;
			this.textBox8.Text = "0";
			this.toolTip3.SetToolTip(this.textBox8, "基準点回りの回転角度（度）");
			// 
			// label33
			// 
			this.label33.Location = new System.Drawing.Point(4, 138);
			this.label33.Name = "label33";
			this.label33.Size = new System.Drawing.Size(56, 16);
			this.label33.TabIndex = 9;
			this.label33.Text = "x移動量";
			// 
			// textBox9
			// 
			this.textBox9.Location = new System.Drawing.Point(60, 136);
			this.textBox9.Name = "textBox9";
			this.textBox9.Size = new System.Drawing.Size(148, 19);
			this.textBox9.TabIndex = 10;
			this.textBox9.Text = "0";
			this.toolTip3.SetToolTip(this.textBox9, "x方向の並行移動量");
			// 
			// label34
			// 
			this.label34.Location = new System.Drawing.Point(4, 160);
			this.label34.Name = "label34";
			this.label34.Size = new System.Drawing.Size(56, 16);
			this.label34.TabIndex = 11;
			this.label34.Text = "y移動量";
			// 
			// textBox10
			// 
			this.textBox10.Location = new System.Drawing.Point(60, 158);
			this.textBox10.Name = "textBox10";
			this.textBox10.Size = new System.Drawing.Size(148, 19);
			this.textBox10.TabIndex = 12;
			this.textBox10.Text = "0";
			this.toolTip3.SetToolTip(this.textBox10, "y方向の並行移動量");
			// 
			// label35
			// 
			this.label35.Location = new System.Drawing.Point(4, 182);
			this.label35.Name = "label35";
			this.label35.Size = new System.Drawing.Size(56, 16);
			this.label35.TabIndex = 13;
			this.label35.Text = "x倍率";
			// 
			// textBox11
			// 
			this.textBox11.Location = new System.Drawing.Point(60, 180);
			this.textBox11.Name = "textBox11";
			this.textBox11.Size = new System.Drawing.Size(148, 19);
			this.textBox11.TabIndex = 14;
			this.textBox11.Text = "1";
			this.toolTip3.SetToolTip(this.textBox11, "基準点からのx方向拡大倍率");
			// 
			// label36
			// 
			this.label36.Location = new System.Drawing.Point(4, 204);
			this.label36.Name = "label36";
			this.label36.Size = new System.Drawing.Size(56, 16);
			this.label36.TabIndex = 15;
			this.label36.Text = "y倍率";
			// 
			// textBox12
			// 
			this.textBox12.Location = new System.Drawing.Point(60, 202);
			this.textBox12.Name = "textBox12";
			this.textBox12.Size = new System.Drawing.Size(148, 19);
			this.textBox12.TabIndex = 16;
			this.textBox12.Text = "1";
			this.toolTip3.SetToolTip(this.textBox12, "基準点からのy方向拡大倍率");
			// 
			// checkBox2
			// 
			this.checkBox2.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox2.Location = new System.Drawing.Point(4, 226);
			this.checkBox2.Name = "checkBox2";
			this.checkBox2.Size = new System.Drawing.Size(66, 20);
			this.checkBox2.TabIndex = 17;
			this.checkBox2.Text = "対称X";
			this.checkBox2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip3.SetToolTip(this.checkBox2, "x軸対称にｺﾋﾟｰ");
			this.checkBox2.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
			// 
			// checkBox3
			// 
			this.checkBox3.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox3.Location = new System.Drawing.Point(72, 226);
			this.checkBox3.Name = "checkBox3";
			this.checkBox3.Size = new System.Drawing.Size(66, 20);
			this.checkBox3.TabIndex = 18;
			this.checkBox3.Text = "対称Y";
			this.checkBox3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip3.SetToolTip(this.checkBox3, "y軸対称にｺﾋﾟｰ");
			this.checkBox3.CheckedChanged += new System.EventHandler(this.checkBox3_CheckedChanged);
			// 
			// checkBox4
			// 
			this.checkBox4.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox4.BackColor = System.Drawing.Color.PaleGoldenrod;
			this.checkBox4.Checked = true;
			this.checkBox4.Location = new System.Drawing.Point(4, 250);
			this.checkBox4.Name = "checkBox4";
			this.checkBox4.Size = new System.Drawing.Size(134, 20);
			this.checkBox4.TabIndex = 19;
			this.checkBox4.Text = "近接節点マージ";
			this.checkBox4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip3.SetToolTip(this.checkBox4, "ｺﾋﾟｰ後に近接する節点をﾏｰｼﾞ");
			this.checkBox4.CheckedChanged += new System.EventHandler(this.checkBox4_CheckedChanged);
			// 
			// label37
			// 
			this.label37.Location = new System.Drawing.Point(4, 276);
			this.label37.Name = "label37";
			this.label37.Size = new System.Drawing.Size(56, 16);
			this.label37.TabIndex = 20;
			this.label37.Text = "コピー数";
			// 
			// textBox13
			// 
			this.textBox13.Location = new System.Drawing.Point(60, 274);
			this.textBox13.Name = "textBox13";
			this.textBox13.Size = new System.Drawing.Size(148, 19);
			this.textBox13.TabIndex = 21;
			this.textBox13.Text = "1";
			this.toolTip3.SetToolTip(this.textBox13, "ｺﾋﾟｰする数");
			// 
			// button13
			// 
			this.button13.Location = new System.Drawing.Point(4, 298);
			this.button13.Name = "button13";
			this.button13.Size = new System.Drawing.Size(100, 22);
			this.button13.TabIndex = 22;
			this.button13.Text = "節点選択";
			this.toolTip3.SetToolTip(this.button13, "移動する節点のｶｰｿﾙ指定");
			this.button13.Click += new System.EventHandler(this.button13_Click);
			// 
			// button12
			// 
			this.button12.Location = new System.Drawing.Point(108, 298);
			this.button12.Name = "button12";
			this.button12.Size = new System.Drawing.Size(100, 22);
			this.button12.TabIndex = 23;
			this.button12.Text = "移動実行";
			this.toolTip3.SetToolTip(this.button12, "ｶｰｿﾙ選択された節点の移動実行");
			this.button12.Click += new System.EventHandler(this.button12_Click);
			// 
			// button15
			// 
			this.button15.Location = new System.Drawing.Point(4, 322);
			this.button15.Name = "button15";
			this.button15.Size = new System.Drawing.Size(100, 22);
			this.button15.TabIndex = 24;
			this.button15.Text = "要素選択";
			this.toolTip3.SetToolTip(this.button15, "ｺﾋﾟｰする要素のｶｰｿﾙ指定");
			this.button15.Click += new System.EventHandler(this.button15_Click);
			// 
			// button14
			// 
			this.button14.Location = new System.Drawing.Point(108, 322);
			this.button14.Name = "button14";
			this.button14.Size = new System.Drawing.Size(100, 22);
			this.button14.TabIndex = 25;
			this.button14.Text = "コピー実行";
			this.toolTip3.SetToolTip(this.button14, "ｶｰｿﾙ選択された要素のｺﾋﾟｰ実行");
			this.button14.Click += new System.EventHandler(this.button14_Click);
			// 
			// button96
			// 
			this.button96.Location = new System.Drawing.Point(4, 346);
			this.button96.Name = "button96";
			this.button96.Size = new System.Drawing.Size(100, 22);
			this.button96.TabIndex = 26;
			this.button96.Text = "初期設定";
			this.toolTip3.SetToolTip(this.button96, "移動・ｺﾋﾟｰ量を初期値に戻す");
			this.button96.Click += new System.EventHandler(this.button96_Click);
			// 
			// button83
			// 
			this.button83.Location = new System.Drawing.Point(108, 346);
			this.button83.Name = "button83";
			this.button83.Size = new System.Drawing.Size(100, 22);
			this.button83.TabIndex = 27;
			this.button83.Text = "節点編集";
			this.toolTip3.SetToolTip(this.button83, "ｶｰｿﾙ指定した節点の座標を編集");
			this.button83.Click += new System.EventHandler(this.button83_Click);
			// 
			// tabPage5
			// 
			this.tabPage5.Controls.Add(this.label38);
			this.tabPage5.Controls.Add(this.radioButton5);
			this.tabPage5.Controls.Add(this.radioButton6);
			this.tabPage5.Controls.Add(this.radioButton7);
			this.tabPage5.Controls.Add(this.button16);
			this.tabPage5.Controls.Add(this.label150);
			this.tabPage5.Controls.Add(this.button17);
			this.tabPage5.Controls.Add(this.button18);
			this.tabPage5.Controls.Add(this.label39);
			this.tabPage5.Controls.Add(this.button21);
			this.tabPage5.Controls.Add(this.button19);
			this.tabPage5.Controls.Add(this.label40);
			this.tabPage5.Controls.Add(this.label41);
			this.tabPage5.Controls.Add(this.textBox14);
			this.tabPage5.Controls.Add(this.checkBox5);
			this.tabPage5.Controls.Add(this.button22);
			this.tabPage5.Controls.Add(this.button20);
			this.tabPage5.Location = new System.Drawing.Point(4, 40);
			this.tabPage5.Name = "tabPage5";
			this.tabPage5.TabIndex = 3;
			this.tabPage5.Text = "節点";
			// 
			// label38
			// 
			this.label38.Location = new System.Drawing.Point(4, 4);
			this.label38.Name = "label38";
			this.label38.Size = new System.Drawing.Size(204, 16);
			this.label38.TabIndex = 0;
			this.label38.Text = "■ライン・円上に節点移動";
			// 
			// radioButton5
			// 
			this.radioButton5.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButton5.BackColor = System.Drawing.Color.Lavender;
			this.radioButton5.Checked = true;
			this.radioButton5.Location = new System.Drawing.Point(4, 22);
			this.radioButton5.Name = "radioButton5";
			this.radioButton5.Size = new System.Drawing.Size(66, 20);
			this.radioButton5.TabIndex = 1;
			this.radioButton5.Text = "最近点";
			this.radioButton5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip3.SetToolTip(this.radioButton5, "節点をカーブ上の最も近い点に移動");
			this.radioButton5.CheckedChanged += new System.EventHandler(this.radioButton5_CheckedChanged);
			// 
			// radioButton6
			// 
			this.radioButton6.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButton6.Location = new System.Drawing.Point(72, 22);
			this.radioButton6.Name = "radioButton6";
			this.radioButton6.Size = new System.Drawing.Size(66, 20);
			this.radioButton6.TabIndex = 2;
			this.radioButton6.Text = "x方向";
			this.radioButton6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip3.SetToolTip(this.radioButton6, "節点をx方向に移動してカーブ上に乗せる");
			this.radioButton6.CheckedChanged += new System.EventHandler(this.radioButton6_CheckedChanged);
			// 
			// radioButton7
			// 
			this.radioButton7.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButton7.Location = new System.Drawing.Point(140, 22);
			this.radioButton7.Name = "radioButton7";
			this.radioButton7.Size = new System.Drawing.Size(68, 20);
			this.radioButton7.TabIndex = 3;
			this.radioButton7.Text = "y方向";
			this.radioButton7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip3.SetToolTip(this.radioButton7, "節点をy方向に移動してカーブ上に乗せる");
			this.radioButton7.CheckedChanged += new System.EventHandler(this.radioButton7_CheckedChanged);
			// 
			// button16
			// 
			this.button16.Location = new System.Drawing.Point(4, 46);
			this.button16.Name = "button16";
			this.button16.Size = new System.Drawing.Size(100, 22);
			this.button16.TabIndex = 4;
			this.button16.Text = "カーブ選択";
			this.toolTip3.SetToolTip(this.button16, "節点を乗せるカーブのｶｰｿﾙ指定");
			this.button16.Click += new System.EventHandler(this.button16_Click);
			// 
			// label150
			// 
			this.label150.BackColor = System.Drawing.Color.Black;
			this.label150.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label150.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label150.ForeColor = System.Drawing.Color.Aqua;
			this.label150.Location = new System.Drawing.Point(108, 47);
			this.label150.Name = "label150";
			this.label150.Size = new System.Drawing.Size(56, 19);
			this.label150.TabIndex = 5;
			this.label150.Text = "";
			this.label150.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip3.SetToolTip(this.label150, "選択されたカーブ");
			// 
			// button17
			// 
			this.button17.Location = new System.Drawing.Point(4, 70);
			this.button17.Name = "button17";
			this.button17.Size = new System.Drawing.Size(100, 22);
			this.button17.TabIndex = 6;
			this.button17.Text = "節点選択";
			this.toolTip3.SetToolTip(this.button17, "移動する節点のｶｰｿﾙ指定");
			this.button17.Click += new System.EventHandler(this.button17_Click);
			// 
			// button18
			// 
			this.button18.Location = new System.Drawing.Point(108, 70);
			this.button18.Name = "button18";
			this.button18.Size = new System.Drawing.Size(100, 22);
			this.button18.TabIndex = 7;
			this.button18.Text = "移動実行";
			this.toolTip3.SetToolTip(this.button18, "ｶｰｿﾙ選択された節点をカーブ上に移動");
			this.button18.Click += new System.EventHandler(this.button18_Click);
			// 
			// label39
			// 
			this.label39.Location = new System.Drawing.Point(4, 100);
			this.label39.Name = "label39";
			this.label39.Size = new System.Drawing.Size(204, 16);
			this.label39.TabIndex = 8;
			this.label39.Text = "■ストレッチ";
			// 
			// button21
			// 
			this.button21.Location = new System.Drawing.Point(4, 118);
			this.button21.Name = "button21";
			this.button21.Size = new System.Drawing.Size(100, 22);
			this.button21.TabIndex = 9;
			this.button21.Text = "節点選択";
			this.toolTip3.SetToolTip(this.button21, "ｽﾄﾚｯﾁする節点列のｶｰｿﾙ指定（始点から終点の順）");
			this.button21.Click += new System.EventHandler(this.button21_Click);
			// 
			// button19
			// 
			this.button19.Location = new System.Drawing.Point(108, 118);
			this.button19.Name = "button19";
			this.button19.Size = new System.Drawing.Size(100, 22);
			this.button19.TabIndex = 10;
			this.button19.Text = "ストレッチ実行";
			this.toolTip3.SetToolTip(this.button19, "始点と終点の間に節点を等間隔に配置");
			this.button19.Click += new System.EventHandler(this.button19_Click);
			// 
			// label40
			// 
			this.label40.Location = new System.Drawing.Point(4, 148);
			this.label40.Name = "label40";
			this.label40.Size = new System.Drawing.Size(204, 16);
			this.label40.TabIndex = 11;
			this.label40.Text = "■スムージング";
			// 
			// label41
			// 
			this.label41.Location = new System.Drawing.Point(4, 168);
			this.label41.Name = "label41";
			this.label41.Size = new System.Drawing.Size(56, 16);
			this.label41.TabIndex = 12;
			this.label41.Text = "回数";
			// 
			// textBox14
			// 
			this.textBox14.Location = new System.Drawing.Point(60, 166);
			this.textBox14.Name = "textBox14";
			this.textBox14.Size = new System.Drawing.Size(64, 19);
			this.textBox14.TabIndex = 13;
			this.textBox14.Text = "10";
			this.toolTip3.SetToolTip(this.textBox14, "スムージングの反復回数");
			// 
			// checkBox5
			// 
			this.checkBox5.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox5.Location = new System.Drawing.Point(128, 166);
			this.checkBox5.Name = "checkBox5";
			this.checkBox5.Size = new System.Drawing.Size(80, 20);
			this.checkBox5.TabIndex = 14;
			this.checkBox5.Text = "外周も対象";
			this.checkBox5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.checkBox5.Visible = false;
			this.toolTip3.SetToolTip(this.checkBox5, "スムージングで外周の節点も対象にする");
			this.checkBox5.CheckedChanged += new System.EventHandler(this.checkBox5_CheckedChanged);
			// 
			// button22
			// 
			this.button22.Location = new System.Drawing.Point(4, 190);
			this.button22.Name = "button22";
			this.button22.Size = new System.Drawing.Size(100, 22);
			this.button22.TabIndex = 15;
			this.button22.Text = "節点選択";
			this.toolTip3.SetToolTip(this.button22, "スムージングする節点のｶｰｿﾙ指定");
			this.button22.Click += new System.EventHandler(this.button22_Click);
			// 
			// button20
			// 
			this.button20.Location = new System.Drawing.Point(108, 190);
			this.button20.Name = "button20";
			this.button20.Size = new System.Drawing.Size(100, 22);
			this.button20.TabIndex = 16;
			this.button20.Text = "スムージング実行";
			this.toolTip3.SetToolTip(this.button20, "ｶｰｿﾙ選択された節点のスムージング実行");
			this.button20.Click += new System.EventHandler(this.button20_Click);
			// 
			// tabPage6
			// 
			this.tabPage6.Controls.Add(this.label57);
			this.tabPage6.Controls.Add(this.label42);
			this.tabPage6.Controls.Add(this.radioButton8);
			this.tabPage6.Controls.Add(this.radioButton13);
			this.tabPage6.Controls.Add(this.radioButton9);
			this.tabPage6.Controls.Add(this.radioButton10);
			this.tabPage6.Controls.Add(this.radioButton11);
			this.tabPage6.Controls.Add(this.radioButton12);
			this.tabPage6.Controls.Add(this.label43);
			this.tabPage6.Controls.Add(this.textBox49);
			this.tabPage6.Controls.Add(this.button23);
			this.tabPage6.Controls.Add(this.button26);
			this.tabPage6.Controls.Add(this.button25);
			this.tabPage6.Controls.Add(this.button24);
			this.tabPage6.Location = new System.Drawing.Point(4, 40);
			this.tabPage6.Name = "tabPage6";
			this.tabPage6.TabIndex = 4;
			this.tabPage6.Text = "無限";
			// 
			// label57
			// 
			this.label57.Location = new System.Drawing.Point(4, 4);
			this.label57.Name = "label57";
			this.label57.Size = new System.Drawing.Size(204, 16);
			this.label57.TabIndex = 0;
			this.label57.Text = "■無限要素の設定(熱伝導1次要素)";
			// 
			// label42
			// 
			this.label42.Location = new System.Drawing.Point(4, 24);
			this.label42.Name = "label42";
			this.label42.Size = new System.Drawing.Size(204, 16);
			this.label42.TabIndex = 1;
			this.label42.Text = "無限遠とするエッジ";
			// 
			// radioButton8
			// 
			this.radioButton8.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButton8.BackColor = System.Drawing.Color.Lavender;
			this.radioButton8.Checked = true;
			this.radioButton8.Location = new System.Drawing.Point(4, 42);
			this.radioButton8.Name = "radioButton8";
			this.radioButton8.Size = new System.Drawing.Size(100, 20);
			this.radioButton8.TabIndex = 2;
			this.radioButton8.Text = "自動";
			this.radioButton8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip3.SetToolTip(this.radioButton8, "空いているエッジを自動で無限遠に設定");
			this.radioButton8.CheckedChanged += new System.EventHandler(this.radioButton8_CheckedChanged);
			// 
			// radioButton13
			// 
			this.radioButton13.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButton13.Location = new System.Drawing.Point(108, 42);
			this.radioButton13.Name = "radioButton13";
			this.radioButton13.Size = new System.Drawing.Size(100, 20);
			this.radioButton13.TabIndex = 3;
			this.radioButton13.Text = "コーナー";
			this.radioButton13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip3.SetToolTip(this.radioButton13, "隣り合う2つの空きエッジを無限遠に設定（X軸対象設定）");
			this.radioButton13.CheckedChanged += new System.EventHandler(this.radioButton13_CheckedChanged);
			// 
			// radioButton9
			// 
			this.radioButton9.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButton9.Location = new System.Drawing.Point(4, 64);
			this.radioButton9.Name = "radioButton9";
			this.radioButton9.Size = new System.Drawing.Size(100, 20);
			this.radioButton9.TabIndex = 4;
			this.radioButton9.Text = "エッジ1";
			this.radioButton9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.radioButton9.CheckedChanged += new System.EventHandler(this.radioButton9_CheckedChanged);
			// 
			// radioButton10
			// 
			this.radioButton10.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButton10.Location = new System.Drawing.Point(108, 64);
			this.radioButton10.Name = "radioButton10";
			this.radioButton10.Size = new System.Drawing.Size(100, 20);
			this.radioButton10.TabIndex = 5;
			this.radioButton10.Text = "エッジ2";
			this.radioButton10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.radioButton10.CheckedChanged += new System.EventHandler(this.radioButton10_CheckedChanged);
			// 
			// radioButton11
			// 
			this.radioButton11.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButton11.Location = new System.Drawing.Point(4, 86);
			this.radioButton11.Name = "radioButton11";
			this.radioButton11.Size = new System.Drawing.Size(100, 20);
			this.radioButton11.TabIndex = 6;
			this.radioButton11.Text = "エッジ3";
			this.radioButton11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.radioButton11.CheckedChanged += new System.EventHandler(this.radioButton11_CheckedChanged);
			// 
			// radioButton12
			// 
			this.radioButton12.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButton12.Location = new System.Drawing.Point(108, 86);
			this.radioButton12.Name = "radioButton12";
			this.radioButton12.Size = new System.Drawing.Size(100, 20);
			this.radioButton12.TabIndex = 7;
			this.radioButton12.Text = "エッジ4";
			this.radioButton12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.radioButton12.CheckedChanged += new System.EventHandler(this.radioButton12_CheckedChanged);
			// 
			// label43
			// 
			this.label43.Location = new System.Drawing.Point(4, 114);
			this.label43.Name = "label43";
			this.label43.Size = new System.Drawing.Size(56, 16);
			this.label43.TabIndex = 8;
			this.label43.Text = "伸長係数";
			// 
			// textBox49
			// 
			this.textBox49.Location = new System.Drawing.Point(60, 112);
			this.textBox49.Name = "textBox49";
			this.textBox49.Size = new System.Drawing.Size(148, 19);
			this.textBox49.TabIndex = 9;
			this.textBox49.Text = "1";
			this.toolTip3.SetToolTip(this.textBox49, "無限要素の伸長係数（0.001～1000）");
			// 
			// button23
			// 
			this.button23.Location = new System.Drawing.Point(4, 136);
			this.button23.Name = "button23";
			this.button23.Size = new System.Drawing.Size(100, 22);
			this.button23.TabIndex = 10;
			this.button23.Text = "要素選択";
			this.toolTip3.SetToolTip(this.button23, "無限要素を設定する要素のｶｰｿﾙ指定");
			this.button23.Click += new System.EventHandler(this.button23_Click);
			// 
			// button26
			// 
			this.button26.Location = new System.Drawing.Point(108, 136);
			this.button26.Name = "button26";
			this.button26.Size = new System.Drawing.Size(100, 22);
			this.button26.TabIndex = 11;
			this.button26.Text = "設定";
			this.toolTip3.SetToolTip(this.button26, "ｶｰｿﾙ選択された要素に無限要素設定実行");
			this.button26.Click += new System.EventHandler(this.button26_Click);
			// 
			// button25
			// 
			this.button25.Location = new System.Drawing.Point(4, 160);
			this.button25.Name = "button25";
			this.button25.Size = new System.Drawing.Size(100, 22);
			this.button25.TabIndex = 12;
			this.button25.Text = "削除";
			this.toolTip3.SetToolTip(this.button25, "ｶｰｿﾙ選択された要素の無限要素設定削除実行");
			this.button25.Click += new System.EventHandler(this.button25_Click);
			// 
			// button24
			// 
			this.button24.Location = new System.Drawing.Point(108, 160);
			this.button24.Name = "button24";
			this.button24.Size = new System.Drawing.Size(100, 22);
			this.button24.TabIndex = 13;
			this.button24.Text = "全削除";
			this.toolTip3.SetToolTip(this.button24, "全要素の無限要素設定削除実行");
			this.button24.Click += new System.EventHandler(this.button24_Click);
			// 
			// tabPage7
			// 
			this.tabPage7.Controls.Add(this.label44);
			this.tabPage7.Controls.Add(this.radioButton15);
			this.tabPage7.Controls.Add(this.radioButton16);
			this.tabPage7.Controls.Add(this.radioButton17);
			this.tabPage7.Controls.Add(this.label45);
			this.tabPage7.Controls.Add(this.textBox26);
			this.tabPage7.Controls.Add(this.label46);
			this.tabPage7.Controls.Add(this.textBox27);
			this.tabPage7.Controls.Add(this.button111);
			this.tabPage7.Controls.Add(this.button43);
			this.tabPage7.Controls.Add(this.label47);
			this.tabPage7.Controls.Add(this.label90);
			this.tabPage7.Controls.Add(this.label48);
			this.tabPage7.Controls.Add(this.label89);
			this.tabPage7.Controls.Add(this.button42);
			this.tabPage7.Controls.Add(this.button90);
			this.tabPage7.Controls.Add(this.label93);
			this.tabPage7.Controls.Add(this.pictureBox1);
			this.tabPage7.Location = new System.Drawing.Point(4, 40);
			this.tabPage7.Name = "tabPage7";
			this.tabPage7.TabIndex = 5;
			this.tabPage7.Text = "番号";
			// 
			// label44
			// 
			this.label44.Location = new System.Drawing.Point(4, 4);
			this.label44.Name = "label44";
			this.label44.Size = new System.Drawing.Size(204, 16);
			this.label44.TabIndex = 0;
			this.label44.Text = "■節点番号の並び替え";
			// 
			// radioButton15
			// 
			this.radioButton15.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButton15.BackColor = System.Drawing.Color.Lavender;
			this.radioButton15.Checked = true;
			this.radioButton15.Location = new System.Drawing.Point(4, 22);
			this.radioButton15.Name = "radioButton15";
			this.radioButton15.Size = new System.Drawing.Size(66, 20);
			this.radioButton15.TabIndex = 1;
			this.radioButton15.Text = "X方向";
			this.radioButton15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip3.SetToolTip(this.radioButton15, "x方向に節点番号を並び替え");
			this.radioButton15.CheckedChanged += new System.EventHandler(this.radioButton15_CheckedChanged);
			// 
			// radioButton16
			// 
			this.radioButton16.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButton16.Location = new System.Drawing.Point(72, 22);
			this.radioButton16.Name = "radioButton16";
			this.radioButton16.Size = new System.Drawing.Size(66, 20);
			this.radioButton16.TabIndex = 2;
			this.radioButton16.Text = "Y方向";
			this.radioButton16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip3.SetToolTip(this.radioButton16, "y方向に節点番号を並び替え");
			this.radioButton16.CheckedChanged += new System.EventHandler(this.radioButton16_CheckedChanged);
			// 
			// radioButton17
			// 
			this.radioButton17.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButton17.Location = new System.Drawing.Point(140, 22);
			this.radioButton17.Name = "radioButton17";
			this.radioButton17.Size = new System.Drawing.Size(68, 20);
			this.radioButton17.TabIndex = 3;
			this.radioButton17.Text = "指定方向";
			this.radioButton17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip3.SetToolTip(this.radioButton17, "指定位置から離れた順に節点番号を並び替え");
			this.radioButton17.CheckedChanged += new System.EventHandler(this.radioButton17_CheckedChanged);
			// 
			// label45
			// 
			this.label45.Location = new System.Drawing.Point(4, 48);
			this.label45.Name = "label45";
			this.label45.Size = new System.Drawing.Size(14, 16);
			this.label45.TabIndex = 4;
			this.label45.Text = "x";
			// 
			// textBox26
			// 
			this.textBox26.Enabled = false;
			this.textBox26.Location = new System.Drawing.Point(18, 46);
			this.textBox26.Name = "textBox26";
			this.textBox26.Size = new System.Drawing.Size(86, 19);
			this.textBox26.TabIndex = 5;
			this.textBox26.Text = "1";
			this.toolTip3.SetToolTip(this.textBox26, "指定方向のx成分");
			// 
			// label46
			// 
			this.label46.Location = new System.Drawing.Point(108, 48);
			this.label46.Name = "label46";
			this.label46.Size = new System.Drawing.Size(14, 16);
			this.label46.TabIndex = 6;
			this.label46.Text = "y";
			// 
			// textBox27
			// 
			this.textBox27.Enabled = false;
			this.textBox27.Location = new System.Drawing.Point(122, 46);
			this.textBox27.Name = "textBox27";
			this.textBox27.Size = new System.Drawing.Size(86, 19);
			this.textBox27.TabIndex = 7;
			this.textBox27.Text = "0";
			this.toolTip3.SetToolTip(this.textBox27, "指定方向のy成分");
			// 
			// button111
			// 
			this.button111.Location = new System.Drawing.Point(4, 70);
			this.button111.Name = "button111";
			this.button111.Size = new System.Drawing.Size(100, 22);
			this.button111.TabIndex = 8;
			this.button111.Text = "帯幅計算";
			this.toolTip3.SetToolTip(this.button111, "現在の節点番号での帯幅を計算");
			this.button111.Click += new System.EventHandler(this.button111_Click);
			// 
			// button43
			// 
			this.button43.Location = new System.Drawing.Point(108, 70);
			this.button43.Name = "button43";
			this.button43.Size = new System.Drawing.Size(100, 22);
			this.button43.TabIndex = 9;
			this.button43.Text = "並び替え";
			this.toolTip3.SetToolTip(this.button43, "節点番号の並び替え実行");
			this.button43.Click += new System.EventHandler(this.button43_Click);
			// 
			// label47
			// 
			this.label47.Location = new System.Drawing.Point(4, 98);
			this.label47.Name = "label47";
			this.label47.Size = new System.Drawing.Size(56, 16);
			this.label47.TabIndex = 10;
			this.label47.Text = "帯幅(前)";
			// 
			// label90
			// 
			this.label90.BackColor = System.Drawing.Color.Black;
			this.label90.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label90.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label90.ForeColor = System.Drawing.Color.Aqua;
			this.label90.Location = new System.Drawing.Point(60, 96);
			this.label90.Name = "label90";
			this.label90.Size = new System.Drawing.Size(44, 19);
			this.label90.TabIndex = 11;
			this.label90.Text = "";
			this.label90.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.toolTip3.SetToolTip(this.label90, "並び替え前の帯幅");
			// 
			// label48
			// 
			this.label48.Location = new System.Drawing.Point(108, 98);
			this.label48.Name = "label48";
			this.label48.Size = new System.Drawing.Size(56, 16);
			this.label48.TabIndex = 12;
			this.label48.Text = "帯幅(後)";
			// 
			// label89
			// 
			this.label89.BackColor = System.Drawing.Color.Black;
			this.label89.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label89.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label89.ForeColor = System.Drawing.Color.Aqua;
			this.label89.Location = new System.Drawing.Point(164, 96);
			this.label89.Name = "label89";
			this.label89.Size = new System.Drawing.Size(44, 19);
			this.label89.TabIndex = 13;
			this.label89.Text = "";
			this.label89.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.toolTip3.SetToolTip(this.label89, "並び替え後の帯幅");
			// 
			// button42
			// 
			this.button42.Location = new System.Drawing.Point(4, 120);
			this.button42.Name = "button42";
			this.button42.Size = new System.Drawing.Size(100, 22);
			this.button42.TabIndex = 14;
			this.button42.Text = "番地比較表示";
			this.toolTip3.SetToolTip(this.button42, "節点番号の並びを表示");
			this.button42.Click += new System.EventHandler(this.button42_Click);
			// 
			// button90
			// 
			this.button90.Location = new System.Drawing.Point(108, 120);
			this.button90.Name = "button90";
			this.button90.Size = new System.Drawing.Size(64, 22);
			this.button90.TabIndex = 15;
			this.button90.Text = "再描画";
			this.toolTip3.SetToolTip(this.button90, "節点番号の並びを再描画");
			this.button90.Click += new System.EventHandler(this.button90_Click);
			// 
			// label93
			// 
			this.label93.BackColor = System.Drawing.Color.Black;
			this.label93.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label93.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label93.ForeColor = System.Drawing.Color.Aqua;
			this.label93.Location = new System.Drawing.Point(176, 121);
			this.label93.Name = "label93";
			this.label93.Size = new System.Drawing.Size(32, 19);
			this.label93.TabIndex = 16;
			this.label93.Text = "";
			this.label93.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip3.SetToolTip(this.label93, "節点番号の並び方向");
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.Color.Black;
			this.pictureBox1.Location = new System.Drawing.Point(4, 148);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(200, 200);
			this.pictureBox1.TabIndex = 17;
			// 
			// tabPage8
			// 
			this.tabPage8.Controls.Add(this.label49);
			this.tabPage8.Controls.Add(this.label50);
			this.tabPage8.Controls.Add(this.textBox54);
			this.tabPage8.Controls.Add(this.button106);
			this.tabPage8.Controls.Add(this.button107);
			this.tabPage8.Controls.Add(this.button109);
			this.tabPage8.Controls.Add(this.label51);
			this.tabPage8.Controls.Add(this.button86);
			this.tabPage8.Controls.Add(this.button85);
			this.tabPage8.Controls.Add(this.button87);
			this.tabPage8.Controls.Add(this.button97);
			this.tabPage8.Controls.Add(this.listBox1);
			this.tabPage8.Controls.Add(this.label52);
			this.tabPage8.Controls.Add(this.button99);
			this.tabPage8.Controls.Add(this.button98);
			this.tabPage8.Controls.Add(this.button100);
			this.tabPage8.Controls.Add(this.button101);
			this.tabPage8.Controls.Add(this.listBox2);
			this.tabPage8.Controls.Add(this.button104);
			this.tabPage8.Controls.Add(this.label53);
			this.tabPage8.Controls.Add(this.label54);
			this.tabPage8.Controls.Add(this.textBox52);
			this.tabPage8.Controls.Add(this.label55);
			this.tabPage8.Controls.Add(this.textBox53);
			this.tabPage8.Controls.Add(this.checkBox14);
			this.tabPage8.Controls.Add(this.checkBox15);
			this.tabPage8.Controls.Add(this.button102);
			this.tabPage8.Controls.Add(this.button105);
			this.tabPage8.Controls.Add(this.button103);
			this.tabPage8.Controls.Add(this.button108);
			this.tabPage8.Location = new System.Drawing.Point(4, 40);
			this.tabPage8.Name = "tabPage8";
			this.tabPage8.TabIndex = 1;
			this.tabPage8.Text = "メッシュ";
			// 
			// label49
			// 
			this.label49.Location = new System.Drawing.Point(4, 4);
			this.label49.Name = "label49";
			this.label49.Size = new System.Drawing.Size(214, 16);
			this.label49.TabIndex = 0;
			this.label49.Text = "■シード点(カーブの分割数)";
			// 
			// label50
			// 
			this.label50.Location = new System.Drawing.Point(4, 24);
			this.label50.Name = "label50";
			this.label50.Size = new System.Drawing.Size(56, 16);
			this.label50.TabIndex = 1;
			this.label50.Text = "分割数";
			// 
			// textBox54
			// 
			this.textBox54.Location = new System.Drawing.Point(60, 22);
			this.textBox54.Name = "textBox54";
			this.textBox54.Size = new System.Drawing.Size(52, 19);
			this.textBox54.TabIndex = 2;
			this.textBox54.Text = "0";
			this.toolTip3.SetToolTip(this.textBox54, "カーブに設定する分割数");
			// 
			// button106
			// 
			this.button106.Location = new System.Drawing.Point(4, 46);
			this.button106.Name = "button106";
			this.button106.Size = new System.Drawing.Size(70, 22);
			this.button106.TabIndex = 3;
			this.button106.Text = "カーブ選択";
			this.toolTip3.SetToolTip(this.button106, "シード点を設定するカーブのｶｰｿﾙ指定");
			this.button106.Click += new System.EventHandler(this.button106_Click);
			// 
			// button107
			// 
			this.button107.Location = new System.Drawing.Point(76, 46);
			this.button107.Name = "button107";
			this.button107.Size = new System.Drawing.Size(70, 22);
			this.button107.TabIndex = 4;
			this.button107.Text = "設定";
			this.toolTip3.SetToolTip(this.button107, "ｶｰｿﾙ選択されたカーブに分割数を設定");
			this.button107.Click += new System.EventHandler(this.button107_Click);
			// 
			// button109
			// 
			this.button109.Location = new System.Drawing.Point(148, 46);
			this.button109.Name = "button109";
			this.button109.Size = new System.Drawing.Size(70, 22);
			this.button109.TabIndex = 5;
			this.button109.Text = "全削除";
			this.toolTip3.SetToolTip(this.button109, "全シード点設定の削除");
			this.button109.Click += new System.EventHandler(this.button109_Click);
			// 
			// label51
			// 
			this.label51.Location = new System.Drawing.Point(4, 74);
			this.label51.Name = "label51";
			this.label51.Size = new System.Drawing.Size(214, 16);
			this.label51.TabIndex = 6;
			this.label51.Text = "■外部境界";
			// 
			// button86
			// 
			this.button86.Location = new System.Drawing.Point(4, 92);
			this.button86.Name = "button86";
			this.button86.Size = new System.Drawing.Size(52, 22);
			this.button86.TabIndex = 7;
			this.button86.Text = "選択";
			this.toolTip3.SetToolTip(this.button86, "外部境界とするカーブのｶｰｿﾙ指定");
			this.button86.Click += new System.EventHandler(this.button86_Click);
			// 
			// button85
			// 
			this.button85.Location = new System.Drawing.Point(58, 92);
			this.button85.Name = "button85";
			this.button85.Size = new System.Drawing.Size(52, 22);
			this.button85.TabIndex = 8;
			this.button85.Text = "追加";
			this.toolTip3.SetToolTip(this.button85, "ｶｰｿﾙ選択されたカーブを外部境界リストに追加");
			this.button85.Click += new System.EventHandler(this.button85_Click);
			// 
			// button87
			// 
			this.button87.Location = new System.Drawing.Point(112, 92);
			this.button87.Name = "button87";
			this.button87.Size = new System.Drawing.Size(52, 22);
			this.button87.TabIndex = 9;
			this.button87.Text = "削除";
			this.toolTip3.SetToolTip(this.button87, "ﾘｽﾄ選択された外部境界の削除");
			this.button87.Click += new System.EventHandler(this.button87_Click);
			// 
			// button97
			// 
			this.button97.Location = new System.Drawing.Point(166, 92);
			this.button97.Name = "button97";
			this.button97.Size = new System.Drawing.Size(52, 22);
			this.button97.TabIndex = 10;
			this.button97.Text = "全削除";
			this.toolTip3.SetToolTip(this.button97, "全外部境界の削除");
			this.button97.Click += new System.EventHandler(this.button97_Click);
			// 
			// listBox1
			// 
			this.listBox1.ItemHeight = 12;
			this.listBox1.Location = new System.Drawing.Point(4, 116);
			this.listBox1.Name = "listBox1";
			this.listBox1.Size = new System.Drawing.Size(214, 64);
			this.listBox1.TabIndex = 11;
			this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
			this.listBox1.MouseEnter += new System.EventHandler(this.listBox1_MouseEnter);
			this.listBox1.MouseLeave += new System.EventHandler(this.listBox1_MouseLeave);
			// 
			// label52
			// 
			this.label52.Location = new System.Drawing.Point(4, 186);
			this.label52.Name = "label52";
			this.label52.Size = new System.Drawing.Size(214, 16);
			this.label52.TabIndex = 12;
			this.label52.Text = "■内部境界";
			// 
			// button99
			// 
			this.button99.Location = new System.Drawing.Point(4, 204);
			this.button99.Name = "button99";
			this.button99.Size = new System.Drawing.Size(52, 22);
			this.button99.TabIndex = 13;
			this.button99.Text = "選択";
			this.toolTip3.SetToolTip(this.button99, "内部境界とするカーブのｶｰｿﾙ指定");
			this.button99.Click += new System.EventHandler(this.button99_Click);
			// 
			// button98
			// 
			this.button98.Location = new System.Drawing.Point(58, 204);
			this.button98.Name = "button98";
			this.button98.Size = new System.Drawing.Size(52, 22);
			this.button98.TabIndex = 14;
			this.button98.Text = "追加";
			this.toolTip3.SetToolTip(this.button98, "ｶｰｿﾙ選択されたカーブを内部境界リストに追加");
			this.button98.Click += new System.EventHandler(this.button98_Click);
			// 
			// button100
			// 
			this.button100.Location = new System.Drawing.Point(112, 204);
			this.button100.Name = "button100";
			this.button100.Size = new System.Drawing.Size(52, 22);
			this.button100.TabIndex = 15;
			this.button100.Text = "削除";
			this.toolTip3.SetToolTip(this.button100, "ﾘｽﾄ選択された内部境界の削除");
			this.button100.Click += new System.EventHandler(this.button100_Click);
			// 
			// button101
			// 
			this.button101.Location = new System.Drawing.Point(166, 204);
			this.button101.Name = "button101";
			this.button101.Size = new System.Drawing.Size(52, 22);
			this.button101.TabIndex = 16;
			this.button101.Text = "全削除";
			this.toolTip3.SetToolTip(this.button101, "全内部境界の削除");
			this.button101.Click += new System.EventHandler(this.button101_Click);
			// 
			// listBox2
			// 
			this.listBox2.ItemHeight = 12;
			this.listBox2.Location = new System.Drawing.Point(4, 228);
			this.listBox2.Name = "listBox2";
			this.listBox2.Size = new System.Drawing.Size(214, 64);
			this.listBox2.TabIndex = 17;
			this.listBox2.SelectedIndexChanged += new System.EventHandler(this.listBox2_SelectedIndexChanged);
			this.listBox2.MouseEnter += new System.EventHandler(this.listBox2_MouseEnter);
			this.listBox2.MouseLeave += new System.EventHandler(this.listBox2_MouseLeave);
			// 
			// button104
			// 
			this.button104.Location = new System.Drawing.Point(4, 298);
			this.button104.Name = "button104";
			this.button104.Size = new System.Drawing.Size(214, 22);
			this.button104.TabIndex = 18;
			this.button104.Text = "全分割数・全境界設定削除";
			this.toolTip3.SetToolTip(this.button104, "全シード点設定と全境界設定の削除");
			this.button104.Click += new System.EventHandler(this.button104_Click);
			// 
			// label53
			// 
			this.label53.Location = new System.Drawing.Point(4, 328);
			this.label53.Name = "label53";
			this.label53.Size = new System.Drawing.Size(214, 16);
			this.label53.TabIndex = 19;
			this.label53.Text = "■メッシュ作成";
			// 
			// label54
			// 
			this.label54.Location = new System.Drawing.Point(4, 348);
			this.label54.Name = "label54";
			this.label54.Size = new System.Drawing.Size(80, 16);
			this.label54.TabIndex = 20;
			this.label54.Text = "全節点数";
			// 
			// textBox52
			// 
			this.textBox52.Location = new System.Drawing.Point(84, 346);
			this.textBox52.Name = "textBox52";
			this.textBox52.Size = new System.Drawing.Size(60, 19);
			this.textBox52.TabIndex = 21;
			this.textBox52.Text = "0";
			this.toolTip3.SetToolTip(this.textBox52, "作成する全節点数の目安");
			// 
			// label55
			// 
			this.label55.Location = new System.Drawing.Point(4, 370);
			this.label55.Name = "label55";
			this.label55.Size = new System.Drawing.Size(80, 16);
			this.label55.TabIndex = 22;
			this.label55.Text = "格子寸法";
			// 
			// textBox53
			// 
			this.textBox53.Location = new System.Drawing.Point(84, 368);
			this.textBox53.Name = "textBox53";
			this.textBox53.Size = new System.Drawing.Size(134, 19);
			this.textBox53.TabIndex = 23;
			this.textBox53.Text = "1";
			this.toolTip3.SetToolTip(this.textBox53, "メッシュの格子寸法");
			// 
			// checkBox14
			// 
			this.checkBox14.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox14.Location = new System.Drawing.Point(4, 392);
			this.checkBox14.Name = "checkBox14";
			this.checkBox14.Size = new System.Drawing.Size(106, 20);
			this.checkBox14.TabIndex = 24;
			this.checkBox14.Text = "境界節点固定";
			this.checkBox14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip3.SetToolTip(this.checkBox14, "境界上の節点位置を固定");
			this.checkBox14.CheckedChanged += new System.EventHandler(this.checkBox14_CheckedChanged);
			// 
			// checkBox15
			// 
			this.checkBox15.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox15.Location = new System.Drawing.Point(112, 392);
			this.checkBox15.Name = "checkBox15";
			this.checkBox15.Size = new System.Drawing.Size(106, 20);
			this.checkBox15.TabIndex = 25;
			this.checkBox15.Text = "四角形ｽﾑｰｼﾞﾝｸﾞ";
			this.checkBox15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip3.SetToolTip(this.checkBox15, "四角形メッシュ作成後にスムージング");
			this.checkBox15.CheckedChanged += new System.EventHandler(this.checkBox15_CheckedChanged);
			// 
			// button102
			// 
			this.button102.Location = new System.Drawing.Point(4, 418);
			this.button102.Name = "button102";
			this.button102.Size = new System.Drawing.Size(140, 22);
			this.button102.TabIndex = 26;
			this.button102.Text = "三角形メッシュ作成";
			this.toolTip3.SetToolTip(this.button102, "三角形メッシュ（縮退四角形要素）の作成");
			this.button102.Click += new System.EventHandler(this.button102_Click);
			// 
			// button105
			// 
			this.button105.Location = new System.Drawing.Point(148, 418);
			this.button105.Name = "button105";
			this.button105.Size = new System.Drawing.Size(70, 22);
			this.button105.TabIndex = 27;
			this.button105.Text = "中止";
			this.toolTip3.SetToolTip(this.button105, "三角形メッシュ作成の中止");
			this.button105.Click += new System.EventHandler(this.button105_Click);
			// 
			// button103
			// 
			this.button103.Location = new System.Drawing.Point(4, 444);
			this.button103.Name = "button103";
			this.button103.Size = new System.Drawing.Size(140, 22);
			this.button103.TabIndex = 28;
			this.button103.Text = "四角形メッシュ作成";
			this.toolTip3.SetToolTip(this.button103, "四角形メッシュの作成");
			this.button103.Click += new System.EventHandler(this.button103_Click);
			// 
			// button108
			// 
			this.button108.Location = new System.Drawing.Point(148, 444);
			this.button108.Name = "button108";
			this.button108.Size = new System.Drawing.Size(70, 22);
			this.button108.TabIndex = 29;
			this.button108.Text = "中止";
			this.toolTip3.SetToolTip(this.button108, "四角形メッシュ作成の中止");
			this.button108.Click += new System.EventHandler(this.button108_Click);
			// 
			// tabPage9
			// 
			this.tabPage9.Controls.Add(this.label56);
			this.tabPage9.Controls.Add(this.label60);
			this.tabPage9.Controls.Add(this.label61);
			this.tabPage9.Controls.Add(this.label62);
			this.tabPage9.Controls.Add(this.textBox18);
			this.tabPage9.Controls.Add(this.label58);
			this.tabPage9.Controls.Add(this.button91);
			this.tabPage9.Controls.Add(this.button31);
			this.tabPage9.Controls.Add(this.label63);
			this.tabPage9.Controls.Add(this.textBox15);
			this.tabPage9.Controls.Add(this.label64);
			this.tabPage9.Controls.Add(this.textBox16);
			this.tabPage9.Controls.Add(this.label65);
			this.tabPage9.Controls.Add(this.textBox21);
			this.tabPage9.Controls.Add(this.label70);
			this.tabPage9.Controls.Add(this.textBox17);
			this.tabPage9.Controls.Add(this.label74);
			this.tabPage9.Controls.Add(this.textBox45);
			this.tabPage9.Controls.Add(this.button29);
			this.tabPage9.Controls.Add(this.button27);
			this.tabPage9.Controls.Add(this.button28);
			this.tabPage9.Controls.Add(this.button76);
			this.tabPage9.Controls.Add(this.button30);
			this.tabPage9.Controls.Add(this.label68);
			this.tabPage9.Controls.Add(this.label78);
			this.tabPage9.Controls.Add(this.label73);
			this.tabPage9.Controls.Add(this.label79);
			this.tabPage9.Controls.Add(this.textBox19);
			this.tabPage9.Controls.Add(this.label59);
			this.tabPage9.Controls.Add(this.button92);
			this.tabPage9.Controls.Add(this.button32);
			this.tabPage9.Controls.Add(this.label69);
			this.tabPage9.Controls.Add(this.textBox20);
			this.tabPage9.Controls.Add(this.label134);
			this.tabPage9.Controls.Add(this.textBox46);
			this.tabPage9.Controls.Add(this.button35);
			this.tabPage9.Controls.Add(this.button33);
			this.tabPage9.Controls.Add(this.button34);
			this.tabPage9.Controls.Add(this.button77);
			this.tabPage9.Controls.Add(this.button40);
			this.tabPage9.Controls.Add(this.label80);
			this.tabPage9.Controls.Add(this.label81);
			this.tabPage9.Controls.Add(this.label77);
			this.tabPage9.Controls.Add(this.label82);
			this.tabPage9.Controls.Add(this.textBox22);
			this.tabPage9.Controls.Add(this.label66);
			this.tabPage9.Controls.Add(this.button93);
			this.tabPage9.Controls.Add(this.button36);
			this.tabPage9.Controls.Add(this.label83);
			this.tabPage9.Controls.Add(this.textBox23);
			this.tabPage9.Controls.Add(this.label84);
			this.tabPage9.Controls.Add(this.textBox24);
			this.tabPage9.Controls.Add(this.label85);
			this.tabPage9.Controls.Add(this.textBox25);
			this.tabPage9.Controls.Add(this.button39);
			this.tabPage9.Controls.Add(this.button37);
			this.tabPage9.Controls.Add(this.button38);
			this.tabPage9.Controls.Add(this.button78);
			this.tabPage9.Controls.Add(this.button41);
			this.tabPage9.Location = new System.Drawing.Point(4, 40);
			this.tabPage9.Name = "tabPage9";
			this.tabPage9.TabIndex = 2;
			this.tabPage9.Text = "材料";
			// 
			// label56
			// 
			this.label56.Location = new System.Drawing.Point(4, 4);
			this.label56.Name = "label56";
			this.label56.Size = new System.Drawing.Size(124, 16);
			this.label56.TabIndex = 0;
			this.label56.Text = "■メカニカル物性値";
			// 
			// label60
			// 
			this.label60.Location = new System.Drawing.Point(132, 4);
			this.label60.Name = "label60";
			this.label60.Size = new System.Drawing.Size(40, 16);
			this.label60.TabIndex = 1;
			this.label60.Text = "定義数";
			// 
			// label61
			// 
			this.label61.BackColor = System.Drawing.Color.Black;
			this.label61.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label61.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label61.ForeColor = System.Drawing.Color.Aqua;
			this.label61.Location = new System.Drawing.Point(172, 2);
			this.label61.Name = "label61";
			this.label61.Size = new System.Drawing.Size(46, 19);
			this.label61.TabIndex = 2;
			this.label61.Text = "0";
			this.label61.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.toolTip3.SetToolTip(this.label61, "現在のメカニカル材料定義数");
			// 
			// label62
			// 
			this.label62.Location = new System.Drawing.Point(4, 26);
			this.label62.Name = "label62";
			this.label62.Size = new System.Drawing.Size(48, 16);
			this.label62.TabIndex = 3;
			this.label62.Text = "材料NO";
			// 
			// textBox18
			// 
			this.textBox18.Location = new System.Drawing.Point(52, 24);
			this.textBox18.Name = "textBox18";
			this.textBox18.Size = new System.Drawing.Size(40, 19);
			this.textBox18.TabIndex = 4;
			this.textBox18.Text = "1";
			this.toolTip3.SetToolTip(this.textBox18, "定義するメカニカル材料NO");
			// 
			// label58
			// 
			this.label58.BackColor = System.Drawing.SystemColors.Control;
			this.label58.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label58.Location = new System.Drawing.Point(96, 24);
			this.label58.Name = "label58";
			this.label58.Size = new System.Drawing.Size(20, 19);
			this.label58.TabIndex = 5;
			this.label58.Text = "";
			// 
			// button91
			// 
			this.button91.Location = new System.Drawing.Point(120, 23);
			this.button91.Name = "button91";
			this.button91.Size = new System.Drawing.Size(48, 22);
			this.button91.TabIndex = 6;
			this.button91.Text = "表示";
			this.toolTip3.SetToolTip(this.button91, "材料NOのメカニカル物性値を表示．材料ﾘｽﾄﾊﾟﾈﾙにてﾘｽﾄ選択を行うことでも表示可能．");
			this.button91.Click += new System.EventHandler(this.button91_Click);
			// 
			// button31
			// 
			this.button31.Location = new System.Drawing.Point(170, 23);
			this.button31.Name = "button31";
			this.button31.Size = new System.Drawing.Size(48, 22);
			this.button31.TabIndex = 7;
			this.button31.Text = "定義";
			this.toolTip3.SetToolTip(this.button31, "メカニカル材料の定義実行．材料ﾘｽﾄﾊﾟﾈﾙにても定義可能．");
			this.button31.Click += new System.EventHandler(this.button31_Click);
			// 
			// label63
			// 
			this.label63.Location = new System.Drawing.Point(4, 50);
			this.label63.Name = "label63";
			this.label63.Size = new System.Drawing.Size(88, 16);
			this.label63.TabIndex = 8;
			this.label63.Text = "ヤング率E";
			// 
			// textBox15
			// 
			this.textBox15.Location = new System.Drawing.Point(92, 48);
			this.textBox15.Name = "textBox15";
			this.textBox15.Size = new System.Drawing.Size(126, 19);
			this.textBox15.TabIndex = 9;
			this.textBox15.Text = "2.100E+011";
			this.toolTip3.SetToolTip(this.textBox15, "材料NOのヤング率");
			// 
			// label64
			// 
			this.label64.Location = new System.Drawing.Point(4, 72);
			this.label64.Name = "label64";
			this.label64.Size = new System.Drawing.Size(88, 16);
			this.label64.TabIndex = 10;
			this.label64.Text = "ポアソン比ν";
			// 
			// textBox16
			// 
			this.textBox16.Location = new System.Drawing.Point(92, 70);
			this.textBox16.Name = "textBox16";
			this.textBox16.Size = new System.Drawing.Size(126, 19);
			this.textBox16.TabIndex = 11;
			this.textBox16.Text = "3.000E-001";
			this.toolTip3.SetToolTip(this.textBox16, "材料NOのポアソン比");
			// 
			// label65
			// 
			this.label65.Location = new System.Drawing.Point(4, 94);
			this.label65.Name = "label65";
			this.label65.Size = new System.Drawing.Size(88, 16);
			this.label65.TabIndex = 12;
			this.label65.Text = "板厚h";
			// 
			// textBox21
			// 
			this.textBox21.Location = new System.Drawing.Point(92, 92);
			this.textBox21.Name = "textBox21";
			this.textBox21.Size = new System.Drawing.Size(126, 19);
			this.textBox21.TabIndex = 13;
			this.textBox21.Text = "1.000E-002";
			this.toolTip3.SetToolTip(this.textBox21, "材料NOの板厚");
			// 
			// label70
			// 
			this.label70.Location = new System.Drawing.Point(4, 116);
			this.label70.Name = "label70";
			this.label70.Size = new System.Drawing.Size(88, 16);
			this.label70.TabIndex = 14;
			this.label70.Text = "質量ρ";
			// 
			// textBox17
			// 
			this.textBox17.Location = new System.Drawing.Point(92, 114);
			this.textBox17.Name = "textBox17";
			this.textBox17.Size = new System.Drawing.Size(126, 19);
			this.textBox17.TabIndex = 15;
			this.textBox17.Text = "7.850E+003";
			this.toolTip3.SetToolTip(this.textBox17, "材料NOの質量（密度）");
			// 
			// label74
			// 
			this.label74.Location = new System.Drawing.Point(4, 138);
			this.label74.Name = "label74";
			this.label74.Size = new System.Drawing.Size(88, 16);
			this.label74.TabIndex = 16;
			this.label74.Text = "熱膨張係数α";
			// 
			// textBox45
			// 
			this.textBox45.Location = new System.Drawing.Point(92, 136);
			this.textBox45.Name = "textBox45";
			this.textBox45.Size = new System.Drawing.Size(126, 19);
			this.textBox45.TabIndex = 17;
			this.textBox45.Text = "1.170E-005";
			this.toolTip3.SetToolTip(this.textBox45, "材料NOの熱膨張係数");
			// 
			// button29
			// 
			this.button29.Location = new System.Drawing.Point(4, 160);
			this.button29.Name = "button29";
			this.button29.Size = new System.Drawing.Size(70, 22);
			this.button29.TabIndex = 18;
			this.button29.Text = "要素選択";
			this.toolTip3.SetToolTip(this.button29, "メカニカル材料を設定する要素のｶｰｿﾙ指定");
			this.button29.Click += new System.EventHandler(this.button29_Click);
			// 
			// button27
			// 
			this.button27.Location = new System.Drawing.Point(76, 160);
			this.button27.Name = "button27";
			this.button27.Size = new System.Drawing.Size(70, 22);
			this.button27.TabIndex = 19;
			this.button27.Text = "設定";
			this.toolTip3.SetToolTip(this.button27, "ｶｰｿﾙ選択された要素にメカニカル材料付与実行");
			this.button27.Click += new System.EventHandler(this.button27_Click);
			// 
			// button28
			// 
			this.button28.Location = new System.Drawing.Point(148, 160);
			this.button28.Name = "button28";
			this.button28.Size = new System.Drawing.Size(70, 22);
			this.button28.TabIndex = 20;
			this.button28.Text = "削除";
			this.toolTip3.SetToolTip(this.button28, "ｶｰｿﾙ選択された要素のメカニカル材料削除実行");
			this.button28.Click += new System.EventHandler(this.button28_Click);
			// 
			// button76
			// 
			this.button76.Location = new System.Drawing.Point(4, 184);
			this.button76.Name = "button76";
			this.button76.Size = new System.Drawing.Size(106, 22);
			this.button76.TabIndex = 21;
			this.button76.Text = "全要素設定";
			this.toolTip3.SetToolTip(this.button76, "全要素にメカニカル材料付与実行");
			this.button76.Click += new System.EventHandler(this.button76_Click);
			// 
			// button30
			// 
			this.button30.Location = new System.Drawing.Point(112, 184);
			this.button30.Name = "button30";
			this.button30.Size = new System.Drawing.Size(106, 22);
			this.button30.TabIndex = 22;
			this.button30.Text = "全要素削除";
			this.toolTip3.SetToolTip(this.button30, "全要素のメカニカル材料設定削除実行");
			this.button30.Click += new System.EventHandler(this.button30_Click);
			// 
			// label68
			// 
			this.label68.Location = new System.Drawing.Point(4, 214);
			this.label68.Name = "label68";
			this.label68.Size = new System.Drawing.Size(124, 16);
			this.label68.TabIndex = 23;
			this.label68.Text = "■熱伝導物性値";
			// 
			// label78
			// 
			this.label78.Location = new System.Drawing.Point(132, 214);
			this.label78.Name = "label78";
			this.label78.Size = new System.Drawing.Size(40, 16);
			this.label78.TabIndex = 24;
			this.label78.Text = "定義数";
			// 
			// label73
			// 
			this.label73.BackColor = System.Drawing.Color.Black;
			this.label73.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label73.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label73.ForeColor = System.Drawing.Color.Aqua;
			this.label73.Location = new System.Drawing.Point(172, 212);
			this.label73.Name = "label73";
			this.label73.Size = new System.Drawing.Size(46, 19);
			this.label73.TabIndex = 25;
			this.label73.Text = "0";
			this.label73.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label79
			// 
			this.label79.Location = new System.Drawing.Point(4, 236);
			this.label79.Name = "label79";
			this.label79.Size = new System.Drawing.Size(48, 16);
			this.label79.TabIndex = 26;
			this.label79.Text = "材料NO";
			// 
			// textBox19
			// 
			this.textBox19.Location = new System.Drawing.Point(52, 234);
			this.textBox19.Name = "textBox19";
			this.textBox19.Size = new System.Drawing.Size(40, 19);
			this.textBox19.TabIndex = 27;
			this.textBox19.Text = "1";
			// 
			// label59
			// 
			this.label59.BackColor = System.Drawing.SystemColors.Control;
			this.label59.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label59.Location = new System.Drawing.Point(96, 234);
			this.label59.Name = "label59";
			this.label59.Size = new System.Drawing.Size(20, 19);
			this.label59.TabIndex = 28;
			this.label59.Text = "";
			// 
			// button92
			// 
			this.button92.Location = new System.Drawing.Point(120, 233);
			this.button92.Name = "button92";
			this.button92.Size = new System.Drawing.Size(48, 22);
			this.button92.TabIndex = 29;
			this.button92.Text = "表示";
			this.button92.Click += new System.EventHandler(this.button92_Click);
			// 
			// button32
			// 
			this.button32.Location = new System.Drawing.Point(170, 233);
			this.button32.Name = "button32";
			this.button32.Size = new System.Drawing.Size(48, 22);
			this.button32.TabIndex = 30;
			this.button32.Text = "定義";
			this.button32.Click += new System.EventHandler(this.button32_Click);
			// 
			// label69
			// 
			this.label69.Location = new System.Drawing.Point(4, 260);
			this.label69.Name = "label69";
			this.label69.Size = new System.Drawing.Size(88, 16);
			this.label69.TabIndex = 31;
			this.label69.Text = "　　 熱伝導率kx";
			// 
			// textBox20
			// 
			this.textBox20.Location = new System.Drawing.Point(92, 258);
			this.textBox20.Name = "textBox20";
			this.textBox20.Size = new System.Drawing.Size(126, 19);
			this.textBox20.TabIndex = 32;
			this.textBox20.Text = "5.200E+001";
			// 
			// label134
			// 
			this.label134.Location = new System.Drawing.Point(4, 282);
			this.label134.Name = "label134";
			this.label134.Size = new System.Drawing.Size(88, 16);
			this.label134.TabIndex = 33;
			this.label134.Text = "　　 熱伝導率ky";
			// 
			// textBox46
			// 
			this.textBox46.Location = new System.Drawing.Point(92, 280);
			this.textBox46.Name = "textBox46";
			this.textBox46.Size = new System.Drawing.Size(126, 19);
			this.textBox46.TabIndex = 34;
			this.textBox46.Text = "5.200E+001";
			// 
			// button35
			// 
			this.button35.Location = new System.Drawing.Point(4, 304);
			this.button35.Name = "button35";
			this.button35.Size = new System.Drawing.Size(70, 22);
			this.button35.TabIndex = 35;
			this.button35.Text = "要素選択";
			this.button35.Click += new System.EventHandler(this.button35_Click);
			// 
			// button33
			// 
			this.button33.Location = new System.Drawing.Point(76, 304);
			this.button33.Name = "button33";
			this.button33.Size = new System.Drawing.Size(70, 22);
			this.button33.TabIndex = 36;
			this.button33.Text = "設定";
			this.button33.Click += new System.EventHandler(this.button33_Click);
			// 
			// button34
			// 
			this.button34.Location = new System.Drawing.Point(148, 304);
			this.button34.Name = "button34";
			this.button34.Size = new System.Drawing.Size(70, 22);
			this.button34.TabIndex = 37;
			this.button34.Text = "削除";
			this.button34.Click += new System.EventHandler(this.button34_Click);
			// 
			// button77
			// 
			this.button77.Location = new System.Drawing.Point(4, 328);
			this.button77.Name = "button77";
			this.button77.Size = new System.Drawing.Size(106, 22);
			this.button77.TabIndex = 38;
			this.button77.Text = "全要素設定";
			this.button77.Click += new System.EventHandler(this.button77_Click);
			// 
			// button40
			// 
			this.button40.Location = new System.Drawing.Point(112, 328);
			this.button40.Name = "button40";
			this.button40.Size = new System.Drawing.Size(106, 22);
			this.button40.TabIndex = 39;
			this.button40.Text = "全要素削除";
			this.button40.Click += new System.EventHandler(this.button40_Click);
			// 
			// label80
			// 
			this.label80.Location = new System.Drawing.Point(4, 358);
			this.label80.Name = "label80";
			this.label80.Size = new System.Drawing.Size(124, 16);
			this.label80.TabIndex = 40;
			this.label80.Text = "■ピエゾ物性値";
			// 
			// label81
			// 
			this.label81.Location = new System.Drawing.Point(132, 358);
			this.label81.Name = "label81";
			this.label81.Size = new System.Drawing.Size(40, 16);
			this.label81.TabIndex = 41;
			this.label81.Text = "定義数";
			// 
			// label77
			// 
			this.label77.BackColor = System.Drawing.Color.Black;
			this.label77.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label77.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label77.ForeColor = System.Drawing.Color.Aqua;
			this.label77.Location = new System.Drawing.Point(172, 356);
			this.label77.Name = "label77";
			this.label77.Size = new System.Drawing.Size(46, 19);
			this.label77.TabIndex = 42;
			this.label77.Text = "0";
			this.label77.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.toolTip3.SetToolTip(this.label77, "現在のピエゾ材料定義数");
			// 
			// label82
			// 
			this.label82.Location = new System.Drawing.Point(4, 380);
			this.label82.Name = "label82";
			this.label82.Size = new System.Drawing.Size(48, 16);
			this.label82.TabIndex = 43;
			this.label82.Text = "材料NO";
			// 
			// textBox22
			// 
			this.textBox22.Location = new System.Drawing.Point(52, 378);
			this.textBox22.Name = "textBox22";
			this.textBox22.Size = new System.Drawing.Size(40, 19);
			this.textBox22.TabIndex = 44;
			this.textBox22.Text = "1";
			this.toolTip3.SetToolTip(this.textBox22, "定義するピエゾ材料NO");
			// 
			// label66
			// 
			this.label66.BackColor = System.Drawing.SystemColors.Control;
			this.label66.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label66.Location = new System.Drawing.Point(96, 378);
			this.label66.Name = "label66";
			this.label66.Size = new System.Drawing.Size(20, 19);
			this.label66.TabIndex = 45;
			this.label66.Text = "";
			// 
			// button93
			// 
			this.button93.Location = new System.Drawing.Point(120, 377);
			this.button93.Name = "button93";
			this.button93.Size = new System.Drawing.Size(48, 22);
			this.button93.TabIndex = 46;
			this.button93.Text = "表示";
			this.toolTip3.SetToolTip(this.button93, "材料NOのピエゾ物性値を表示．材料ﾘｽﾄﾊﾟﾈﾙにてﾘｽﾄ選択を行うことでも表示可能．");
			this.button93.Click += new System.EventHandler(this.button93_Click);
			// 
			// button36
			// 
			this.button36.Location = new System.Drawing.Point(170, 377);
			this.button36.Name = "button36";
			this.button36.Size = new System.Drawing.Size(48, 22);
			this.button36.TabIndex = 47;
			this.button36.Text = "定義";
			this.toolTip3.SetToolTip(this.button36, "ピエゾ材料の定義実行．材料ﾘｽﾄﾊﾟﾈﾙにても定義可能．");
			this.button36.Click += new System.EventHandler(this.button36_Click);
			// 
			// label83
			// 
			this.label83.Location = new System.Drawing.Point(4, 404);
			this.label83.Name = "label83";
			this.label83.Size = new System.Drawing.Size(88, 16);
			this.label83.TabIndex = 48;
			this.label83.Text = "圧電定数d31";
			// 
			// textBox23
			// 
			this.textBox23.Location = new System.Drawing.Point(92, 402);
			this.textBox23.Name = "textBox23";
			this.textBox23.Size = new System.Drawing.Size(126, 19);
			this.textBox23.TabIndex = 49;
			this.textBox23.Text = "-1.950E-010";
			this.toolTip3.SetToolTip(this.textBox23, "材料NOの圧電定数d31");
			// 
			// label84
			// 
			this.label84.Location = new System.Drawing.Point(4, 426);
			this.label84.Name = "label84";
			this.label84.Size = new System.Drawing.Size(88, 16);
			this.label84.TabIndex = 50;
			this.label84.Text = "圧電定数d33";
			// 
			// textBox24
			// 
			this.textBox24.Location = new System.Drawing.Point(92, 424);
			this.textBox24.Name = "textBox24";
			this.textBox24.Size = new System.Drawing.Size(126, 19);
			this.textBox24.TabIndex = 51;
			this.textBox24.Text = "3.600E-010";
			this.toolTip3.SetToolTip(this.textBox24, "材料NOの圧電定数d33");
			// 
			// label85
			// 
			this.label85.Location = new System.Drawing.Point(4, 448);
			this.label85.Name = "label85";
			this.label85.Size = new System.Drawing.Size(88, 16);
			this.label85.TabIndex = 52;
			this.label85.Text = "圧電定数d15";
			// 
			// textBox25
			// 
			this.textBox25.Location = new System.Drawing.Point(92, 446);
			this.textBox25.Name = "textBox25";
			this.textBox25.Size = new System.Drawing.Size(126, 19);
			this.textBox25.TabIndex = 53;
			this.textBox25.Text = "6.800E-010";
			this.toolTip3.SetToolTip(this.textBox25, "材料NOの圧電定数d15");
			// 
			// button39
			// 
			this.button39.Location = new System.Drawing.Point(4, 470);
			this.button39.Name = "button39";
			this.button39.Size = new System.Drawing.Size(70, 22);
			this.button39.TabIndex = 54;
			this.button39.Text = "要素選択";
			this.toolTip3.SetToolTip(this.button39, "ピエゾ材料を設定する要素のｶｰｿﾙ指定");
			this.button39.Click += new System.EventHandler(this.button39_Click);
			// 
			// button37
			// 
			this.button37.Location = new System.Drawing.Point(76, 470);
			this.button37.Name = "button37";
			this.button37.Size = new System.Drawing.Size(70, 22);
			this.button37.TabIndex = 55;
			this.button37.Text = "設定";
			this.toolTip3.SetToolTip(this.button37, "ｶｰｿﾙ選択された要素にピエゾ材料付与実行");
			this.button37.Click += new System.EventHandler(this.button37_Click);
			// 
			// button38
			// 
			this.button38.Location = new System.Drawing.Point(148, 470);
			this.button38.Name = "button38";
			this.button38.Size = new System.Drawing.Size(70, 22);
			this.button38.TabIndex = 56;
			this.button38.Text = "削除";
			this.toolTip3.SetToolTip(this.button38, "ｶｰｿﾙ選択された要素のピエゾ材料削除実行");
			this.button38.Click += new System.EventHandler(this.button38_Click);
			// 
			// button78
			// 
			this.button78.Location = new System.Drawing.Point(4, 494);
			this.button78.Name = "button78";
			this.button78.Size = new System.Drawing.Size(106, 22);
			this.button78.TabIndex = 57;
			this.button78.Text = "全要素設定";
			this.toolTip3.SetToolTip(this.button78, "全要素にピエゾ材料付与実行");
			this.button78.Click += new System.EventHandler(this.button78_Click);
			// 
			// button41
			// 
			this.button41.Location = new System.Drawing.Point(112, 494);
			this.button41.Name = "button41";
			this.button41.Size = new System.Drawing.Size(106, 22);
			this.button41.TabIndex = 58;
			this.button41.Text = "全要素削除";
			this.toolTip3.SetToolTip(this.button41, "全要素のピエゾ材料設定削除実行");
			this.button41.Click += new System.EventHandler(this.button41_Click);
			// 
			// tabPage10
			// 
			this.tabPage10.Controls.Add(this.tabControl2);
			this.tabPage10.Location = new System.Drawing.Point(4, 40);
			this.tabPage10.Name = "tabPage10";
			this.tabPage10.TabIndex = 3;
			this.tabPage10.Text = "条件";
			// 
			// tabControl2
			// 
			this.tabControl2.Controls.Add(this.tabPage11);
			this.tabControl2.Controls.Add(this.tabPage13);
			this.tabControl2.Controls.Add(this.tabPage12);
			this.tabControl2.Controls.Add(this.tabPage14);
			this.tabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl2.Multiline = true;
			this.tabControl2.Name = "tabControl2";
			this.tabControl2.SelectedIndex = 0;
			this.tabControl2.TabIndex = 0;
			// 
			// tabPage11
			// 
			this.tabPage11.Controls.Add(this.label86);
			this.tabPage11.Controls.Add(this.label76);
			this.tabPage11.Controls.Add(this.checkBox6);
			this.tabPage11.Controls.Add(this.textBox28);
			this.tabPage11.Controls.Add(this.checkBox7);
			this.tabPage11.Controls.Add(this.textBox29);
			this.tabPage11.Controls.Add(this.button47);
			this.tabPage11.Controls.Add(this.button45);
			this.tabPage11.Controls.Add(this.button46);
			this.tabPage11.Controls.Add(this.button44);
			this.tabPage11.Controls.Add(this.label87);
			this.tabPage11.Controls.Add(this.label143);
			this.tabPage11.Controls.Add(this.checkBox9);
			this.tabPage11.Controls.Add(this.checkBox8);
			this.tabPage11.Controls.Add(this.button94);
			this.tabPage11.Controls.Add(this.button48);
			this.tabPage11.Controls.Add(this.button50);
			this.tabPage11.Controls.Add(this.button49);
			this.tabPage11.Controls.Add(this.button51);
			this.tabPage11.Controls.Add(this.label88);
			this.tabPage11.Controls.Add(this.label144);
			this.tabPage11.Controls.Add(this.label91);
			this.tabPage11.Controls.Add(this.textBox30);
			this.tabPage11.Controls.Add(this.label92);
			this.tabPage11.Controls.Add(this.textBox31);
			this.tabPage11.Controls.Add(this.button55);
			this.tabPage11.Controls.Add(this.button53);
			this.tabPage11.Controls.Add(this.button54);
			this.tabPage11.Controls.Add(this.button52);
			this.tabPage11.Location = new System.Drawing.Point(4, 40);
			this.tabPage11.Name = "tabPage11";
			this.tabPage11.TabIndex = 0;
			this.tabPage11.Text = "拘束/荷重";
			// 
			// label86
			// 
			this.label86.Location = new System.Drawing.Point(4, 4);
			this.label86.Name = "label86";
			this.label86.Size = new System.Drawing.Size(180, 16);
			this.label86.TabIndex = 0;
			this.label86.Text = "■節点拘束";
			// 
			// label76
			// 
			this.label76.BackColor = System.Drawing.Color.Red;
			this.label76.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label76.Location = new System.Drawing.Point(188, 2);
			this.label76.Name = "label76";
			this.label76.Size = new System.Drawing.Size(20, 19);
			this.label76.TabIndex = 1;
			this.label76.Text = "";
			this.toolTip3.SetToolTip(this.label76, "節点拘束の表示色");
			// 
			// checkBox6
			// 
			this.checkBox6.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox6.Location = new System.Drawing.Point(4, 22);
			this.checkBox6.Name = "checkBox6";
			this.checkBox6.Size = new System.Drawing.Size(64, 20);
			this.checkBox6.TabIndex = 2;
			this.checkBox6.Text = "変位x";
			this.checkBox6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip3.SetToolTip(this.checkBox6, "x方向変位を拘束");
			this.checkBox6.CheckedChanged += new System.EventHandler(this.checkBox6_CheckedChanged);
			// 
			// textBox28
			// 
			this.textBox28.Enabled = false;
			this.textBox28.Location = new System.Drawing.Point(72, 22);
			this.textBox28.Name = "textBox28";
			this.textBox28.Size = new System.Drawing.Size(136, 19);
			this.textBox28.TabIndex = 3;
			this.textBox28.Text = "0.000E+000";
			this.toolTip3.SetToolTip(this.textBox28, "拘束するx方向変位の値");
			this.textBox28.TextChanged += new System.EventHandler(this.textBox28_TextChanged);
			// 
			// checkBox7
			// 
			this.checkBox7.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox7.Location = new System.Drawing.Point(4, 44);
			this.checkBox7.Name = "checkBox7";
			this.checkBox7.Size = new System.Drawing.Size(64, 20);
			this.checkBox7.TabIndex = 4;
			this.checkBox7.Text = "変位y";
			this.checkBox7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip3.SetToolTip(this.checkBox7, "y方向変位を拘束");
			this.checkBox7.CheckedChanged += new System.EventHandler(this.checkBox7_CheckedChanged);
			// 
			// textBox29
			// 
			this.textBox29.Enabled = false;
			this.textBox29.Location = new System.Drawing.Point(72, 44);
			this.textBox29.Name = "textBox29";
			this.textBox29.Size = new System.Drawing.Size(136, 19);
			this.textBox29.TabIndex = 5;
			this.textBox29.Text = "0.000E+000";
			this.toolTip3.SetToolTip(this.textBox29, "拘束するy方向変位の値");
			this.textBox29.TextChanged += new System.EventHandler(this.textBox29_TextChanged);
			// 
			// button47
			// 
			this.button47.Location = new System.Drawing.Point(4, 68);
			this.button47.Name = "button47";
			this.button47.Size = new System.Drawing.Size(66, 22);
			this.button47.TabIndex = 6;
			this.button47.Text = "節点選択";
			this.toolTip3.SetToolTip(this.button47, "拘束を設定する節点のｶｰｿﾙ指定");
			this.button47.Click += new System.EventHandler(this.button47_Click);
			// 
			// button45
			// 
			this.button45.Location = new System.Drawing.Point(72, 68);
			this.button45.Name = "button45";
			this.button45.Size = new System.Drawing.Size(66, 22);
			this.button45.TabIndex = 7;
			this.button45.Text = "設定";
			this.toolTip3.SetToolTip(this.button45, "ｶｰｿﾙ選択された節点に拘束設定実行");
			this.button45.Click += new System.EventHandler(this.button45_Click);
			// 
			// button46
			// 
			this.button46.Location = new System.Drawing.Point(140, 68);
			this.button46.Name = "button46";
			this.button46.Size = new System.Drawing.Size(68, 22);
			this.button46.TabIndex = 8;
			this.button46.Text = "削除";
			this.toolTip3.SetToolTip(this.button46, "ｶｰｿﾙ選択された節点の拘束削除実行");
			this.button46.Click += new System.EventHandler(this.button46_Click);
			// 
			// button44
			// 
			this.button44.Location = new System.Drawing.Point(4, 92);
			this.button44.Name = "button44";
			this.button44.Size = new System.Drawing.Size(134, 22);
			this.button44.TabIndex = 9;
			this.button44.Text = "全拘束削除";
			this.toolTip3.SetToolTip(this.button44, "全節点拘束の削除実行");
			this.button44.Click += new System.EventHandler(this.button44_Click);
			// 
			// label87
			// 
			this.label87.Location = new System.Drawing.Point(4, 122);
			this.label87.Name = "label87";
			this.label87.Size = new System.Drawing.Size(180, 16);
			this.label87.TabIndex = 10;
			this.label87.Text = "■節点タイイング";
			// 
			// label143
			// 
			this.label143.BackColor = System.Drawing.Color.Red;
			this.label143.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label143.Location = new System.Drawing.Point(188, 120);
			this.label143.Name = "label143";
			this.label143.Size = new System.Drawing.Size(20, 19);
			this.label143.TabIndex = 11;
			this.label143.Text = "";
			this.toolTip3.SetToolTip(this.label143, "節点タイイングの表示色");
			// 
			// checkBox9
			// 
			this.checkBox9.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox9.Location = new System.Drawing.Point(4, 140);
			this.checkBox9.Name = "checkBox9";
			this.checkBox9.Size = new System.Drawing.Size(64, 20);
			this.checkBox9.TabIndex = 12;
			this.checkBox9.Text = "u";
			this.checkBox9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip3.SetToolTip(this.checkBox9, "x方向変位uをタイイング");
			this.checkBox9.CheckedChanged += new System.EventHandler(this.checkBox9_CheckedChanged);
			// 
			// checkBox8
			// 
			this.checkBox8.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox8.Location = new System.Drawing.Point(72, 140);
			this.checkBox8.Name = "checkBox8";
			this.checkBox8.Size = new System.Drawing.Size(64, 20);
			this.checkBox8.TabIndex = 13;
			this.checkBox8.Text = "v";
			this.checkBox8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip3.SetToolTip(this.checkBox8, "y方向変位vをタイイング");
			this.checkBox8.CheckedChanged += new System.EventHandler(this.checkBox8_CheckedChanged);
			// 
			// button94
			// 
			this.button94.Location = new System.Drawing.Point(4, 164);
			this.button94.Name = "button94";
			this.button94.Size = new System.Drawing.Size(66, 22);
			this.button94.TabIndex = 14;
			this.button94.Text = "節点選択";
			this.toolTip3.SetToolTip(this.button94, "タイイングする節点（2点）のｶｰｿﾙ指定");
			this.button94.Click += new System.EventHandler(this.button94_Click);
			// 
			// button48
			// 
			this.button48.Location = new System.Drawing.Point(72, 164);
			this.button48.Name = "button48";
			this.button48.Size = new System.Drawing.Size(66, 22);
			this.button48.TabIndex = 15;
			this.button48.Text = "設定";
			this.toolTip3.SetToolTip(this.button48, "ｶｰｿﾙ選択された節点にタイイング設定実行");
			this.button48.Click += new System.EventHandler(this.button48_Click);
			// 
			// button50
			// 
			this.button50.Location = new System.Drawing.Point(4, 188);
			this.button50.Name = "button50";
			this.button50.Size = new System.Drawing.Size(66, 22);
			this.button50.TabIndex = 16;
			this.button50.Text = "タイ選択";
			this.toolTip3.SetToolTip(this.button50, "削除するタイイングのｶｰｿﾙ指定");
			this.button50.Click += new System.EventHandler(this.button50_Click);
			// 
			// button49
			// 
			this.button49.Location = new System.Drawing.Point(72, 188);
			this.button49.Name = "button49";
			this.button49.Size = new System.Drawing.Size(66, 22);
			this.button49.TabIndex = 17;
			this.button49.Text = "削除";
			this.toolTip3.SetToolTip(this.button49, "ｶｰｿﾙ選択されたタイイングの削除実行");
			this.button49.Click += new System.EventHandler(this.button49_Click);
			// 
			// button51
			// 
			this.button51.Location = new System.Drawing.Point(140, 188);
			this.button51.Name = "button51";
			this.button51.Size = new System.Drawing.Size(68, 22);
			this.button51.TabIndex = 18;
			this.button51.Text = "全削除";
			this.toolTip3.SetToolTip(this.button51, "全タイイングの削除実行");
			this.button51.Click += new System.EventHandler(this.button51_Click);
			// 
			// label88
			// 
			this.label88.Location = new System.Drawing.Point(4, 218);
			this.label88.Name = "label88";
			this.label88.Size = new System.Drawing.Size(180, 16);
			this.label88.TabIndex = 19;
			this.label88.Text = "■節点荷重";
			// 
			// label144
			// 
			this.label144.BackColor = System.Drawing.Color.Fuchsia;
			this.label144.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label144.Location = new System.Drawing.Point(188, 216);
			this.label144.Name = "label144";
			this.label144.Size = new System.Drawing.Size(20, 19);
			this.label144.TabIndex = 20;
			this.label144.Text = "";
			this.toolTip3.SetToolTip(this.label144, "節点荷重の表示色");
			// 
			// label91
			// 
			this.label91.Location = new System.Drawing.Point(4, 238);
			this.label91.Name = "label91";
			this.label91.Size = new System.Drawing.Size(68, 16);
			this.label91.TabIndex = 21;
			this.label91.Text = "荷重x";
			// 
			// textBox30
			// 
			this.textBox30.Location = new System.Drawing.Point(72, 236);
			this.textBox30.Name = "textBox30";
			this.textBox30.Size = new System.Drawing.Size(136, 19);
			this.textBox30.TabIndex = 22;
			this.textBox30.Text = "0.000E+000";
			this.toolTip3.SetToolTip(this.textBox30, "節点荷重のx成分");
			// 
			// label92
			// 
			this.label92.Location = new System.Drawing.Point(4, 260);
			this.label92.Name = "label92";
			this.label92.Size = new System.Drawing.Size(68, 16);
			this.label92.TabIndex = 23;
			this.label92.Text = "荷重y";
			// 
			// textBox31
			// 
			this.textBox31.Location = new System.Drawing.Point(72, 258);
			this.textBox31.Name = "textBox31";
			this.textBox31.Size = new System.Drawing.Size(136, 19);
			this.textBox31.TabIndex = 24;
			this.textBox31.Text = "0.000E+000";
			this.toolTip3.SetToolTip(this.textBox31, "節点荷重のy成分");
			// 
			// button55
			// 
			this.button55.Location = new System.Drawing.Point(4, 282);
			this.button55.Name = "button55";
			this.button55.Size = new System.Drawing.Size(66, 22);
			this.button55.TabIndex = 25;
			this.button55.Text = "節点選択";
			this.toolTip3.SetToolTip(this.button55, "荷重を設定する節点のｶｰｿﾙ指定");
			this.button55.Click += new System.EventHandler(this.button55_Click);
			// 
			// button53
			// 
			this.button53.Location = new System.Drawing.Point(72, 282);
			this.button53.Name = "button53";
			this.button53.Size = new System.Drawing.Size(66, 22);
			this.button53.TabIndex = 26;
			this.button53.Text = "設定";
			this.toolTip3.SetToolTip(this.button53, "ｶｰｿﾙ選択された節点に荷重設定実行");
			this.button53.Click += new System.EventHandler(this.button53_Click);
			// 
			// button54
			// 
			this.button54.Location = new System.Drawing.Point(140, 282);
			this.button54.Name = "button54";
			this.button54.Size = new System.Drawing.Size(68, 22);
			this.button54.TabIndex = 27;
			this.button54.Text = "削除";
			this.toolTip3.SetToolTip(this.button54, "ｶｰｿﾙ選択された節点の荷重削除実行");
			this.button54.Click += new System.EventHandler(this.button54_Click);
			// 
			// button52
			// 
			this.button52.Location = new System.Drawing.Point(4, 306);
			this.button52.Name = "button52";
			this.button52.Size = new System.Drawing.Size(134, 22);
			this.button52.TabIndex = 28;
			this.button52.Text = "全荷重削除";
			this.toolTip3.SetToolTip(this.button52, "全節点荷重の削除実行");
			this.button52.Click += new System.EventHandler(this.button52_Click);
			// 
			// tabPage13
			// 
			this.tabPage13.Controls.Add(this.label94);
			this.tabPage13.Controls.Add(this.label95);
			this.tabPage13.Controls.Add(this.textBox32);
			this.tabPage13.Controls.Add(this.label96);
			this.tabPage13.Controls.Add(this.textBox33);
			this.tabPage13.Controls.Add(this.checkBox10);
			this.tabPage13.Controls.Add(this.button58);
			this.tabPage13.Controls.Add(this.button56);
			this.tabPage13.Controls.Add(this.label97);
			this.tabPage13.Controls.Add(this.radioButton14);
			this.tabPage13.Controls.Add(this.label216);
			this.tabPage13.Controls.Add(this.radioButton18);
			this.tabPage13.Controls.Add(this.radioButton19);
			this.tabPage13.Controls.Add(this.label98);
			this.tabPage13.Controls.Add(this.textBox35);
			this.tabPage13.Controls.Add(this.label99);
			this.tabPage13.Controls.Add(this.textBox36);
			this.tabPage13.Controls.Add(this.label100);
			this.tabPage13.Controls.Add(this.textBox37);
			this.tabPage13.Controls.Add(this.checkBox11);
			this.tabPage13.Controls.Add(this.button61);
			this.tabPage13.Controls.Add(this.button59);
			this.tabPage13.Location = new System.Drawing.Point(4, 40);
			this.tabPage13.Name = "tabPage13";
			this.tabPage13.TabIndex = 1;
			this.tabPage13.Text = "圧力/体積力";
			// 
			// label94
			// 
			this.label94.Location = new System.Drawing.Point(4, 4);
			this.label94.Name = "label94";
			this.label94.Size = new System.Drawing.Size(204, 16);
			this.label94.TabIndex = 0;
			this.label94.Text = "■圧力(エッジ)";
			// 
			// label95
			// 
			this.label95.Location = new System.Drawing.Point(4, 24);
			this.label95.Name = "label95";
			this.label95.Size = new System.Drawing.Size(68, 16);
			this.label95.TabIndex = 1;
			this.label95.Text = "垂直圧力";
			// 
			// textBox32
			// 
			this.textBox32.Location = new System.Drawing.Point(72, 22);
			this.textBox32.Name = "textBox32";
			this.textBox32.Size = new System.Drawing.Size(136, 19);
			this.textBox32.TabIndex = 2;
			this.textBox32.Text = "0.000E+000";
			this.toolTip3.SetToolTip(this.textBox32, "エッジに垂直な圧力成分");
			// 
			// label96
			// 
			this.label96.Location = new System.Drawing.Point(4, 46);
			this.label96.Name = "label96";
			this.label96.Size = new System.Drawing.Size(68, 16);
			this.label96.TabIndex = 3;
			this.label96.Text = "接線圧力";
			// 
			// textBox33
			// 
			this.textBox33.Location = new System.Drawing.Point(72, 44);
			this.textBox33.Name = "textBox33";
			this.textBox33.Size = new System.Drawing.Size(136, 19);
			this.textBox33.TabIndex = 4;
			this.textBox33.Text = "0.000E+000";
			this.toolTip3.SetToolTip(this.textBox33, "エッジに接する圧力成分");
			// 
			// checkBox10
			// 
			this.checkBox10.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox10.BackColor = System.Drawing.Color.PaleGoldenrod;
			this.checkBox10.Checked = true;
			this.checkBox10.Location = new System.Drawing.Point(4, 68);
			this.checkBox10.Name = "checkBox10";
			this.checkBox10.Size = new System.Drawing.Size(100, 20);
			this.checkBox10.TabIndex = 5;
			this.checkBox10.Text = "追加設定";
			this.checkBox10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip3.SetToolTip(this.checkBox10, "既存の圧力に追加して設定");
			this.checkBox10.CheckedChanged += new System.EventHandler(this.checkBox10_CheckedChanged);
			// 
			// button58
			// 
			this.button58.Location = new System.Drawing.Point(4, 92);
			this.button58.Name = "button58";
			this.button58.Size = new System.Drawing.Size(100, 22);
			this.button58.TabIndex = 6;
			this.button58.Text = "エッジ選択";
			this.toolTip3.SetToolTip(this.button58, "圧力を付与するエッジのｶｰｿﾙ指定");
			this.button58.Click += new System.EventHandler(this.button58_Click);
			// 
			// button56
			// 
			this.button56.Location = new System.Drawing.Point(108, 92);
			this.button56.Name = "button56";
			this.button56.Size = new System.Drawing.Size(100, 22);
			this.button56.TabIndex = 7;
			this.button56.Text = "付与実行";
			this.toolTip3.SetToolTip(this.button56, "ｶｰｿﾙ選択されたエッジに圧力付与実行");
			this.button56.Click += new System.EventHandler(this.button56_Click);
			// 
			// label97
			// 
			this.label97.Location = new System.Drawing.Point(4, 124);
			this.label97.Name = "label97";
			this.label97.Size = new System.Drawing.Size(204, 16);
			this.label97.TabIndex = 8;
			this.label97.Text = "■体積力";
			// 
			// radioButton14
			// 
			this.radioButton14.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButton14.BackColor = System.Drawing.Color.Lavender;
			this.radioButton14.Checked = true;
			this.radioButton14.Location = new System.Drawing.Point(4, 142);
			this.radioButton14.Name = "radioButton14";
			this.radioButton14.Size = new System.Drawing.Size(204, 20);
			this.radioButton14.TabIndex = 9;
			this.radioButton14.Text = "加速度(x,y)";
			this.radioButton14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip3.SetToolTip(this.radioButton14, "加速度x,y成分による体積力");
			this.radioButton14.CheckedChanged += new System.EventHandler(this.radioButton14_CheckedChanged);
			// 
			// label216
			// 
			this.label216.BackColor = System.Drawing.Color.Black;
			this.label216.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label216.ForeColor = System.Drawing.Color.Gray;
			this.label216.Location = new System.Drawing.Point(4, 166);
			this.label216.Name = "label216";
			this.label216.Size = new System.Drawing.Size(64, 20);
			this.label216.TabIndex = 10;
			this.label216.Text = "軸対称";
			this.label216.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// radioButton18
			// 
			this.radioButton18.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButton18.Enabled = false;
			this.radioButton18.Location = new System.Drawing.Point(72, 166);
			this.radioButton18.Name = "radioButton18";
			this.radioButton18.Size = new System.Drawing.Size(66, 20);
			this.radioButton18.TabIndex = 11;
			this.radioButton18.Text = "重力(y)";
			this.radioButton18.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip3.SetToolTip(this.radioButton18, "加速度y成分による体積力");
			this.radioButton18.CheckedChanged += new System.EventHandler(this.radioButton18_CheckedChanged);
			// 
			// radioButton19
			// 
			this.radioButton19.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButton19.Enabled = false;
			this.radioButton19.Location = new System.Drawing.Point(140, 166);
			this.radioButton19.Name = "radioButton19";
			this.radioButton19.Size = new System.Drawing.Size(68, 20);
			this.radioButton19.TabIndex = 12;
			this.radioButton19.Text = "回転";
			this.radioButton19.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip3.SetToolTip(this.radioButton19, "回転による遠心力");
			this.radioButton19.CheckedChanged += new System.EventHandler(this.radioButton19_CheckedChanged);
			// 
			// label98
			// 
			this.label98.Location = new System.Drawing.Point(4, 194);
			this.label98.Name = "label98";
			this.label98.Size = new System.Drawing.Size(68, 16);
			this.label98.TabIndex = 13;
			this.label98.Text = "加速度x";
			// 
			// textBox35
			// 
			this.textBox35.Location = new System.Drawing.Point(72, 192);
			this.textBox35.Name = "textBox35";
			this.textBox35.Size = new System.Drawing.Size(136, 19);
			this.textBox35.TabIndex = 14;
			this.textBox35.Text = "0.000E+000";
			this.toolTip3.SetToolTip(this.textBox35, "加速度のx成分");
			// 
			// label99
			// 
			this.label99.Location = new System.Drawing.Point(4, 216);
			this.label99.Name = "label99";
			this.label99.Size = new System.Drawing.Size(68, 16);
			this.label99.TabIndex = 15;
			this.label99.Text = "加速度y";
			// 
			// textBox36
			// 
			this.textBox36.Location = new System.Drawing.Point(72, 214);
			this.textBox36.Name = "textBox36";
			this.textBox36.Size = new System.Drawing.Size(136, 19);
			this.textBox36.TabIndex = 16;
			this.textBox36.Text = "-9.800E+000";
			this.toolTip3.SetToolTip(this.textBox36, "加速度のy成分");
			// 
			// label100
			// 
			this.label100.Location = new System.Drawing.Point(4, 238);
			this.label100.Name = "label100";
			this.label100.Size = new System.Drawing.Size(68, 16);
			this.label100.TabIndex = 17;
			this.label100.Text = "回転数";
			// 
			// textBox37
			// 
			this.textBox37.Enabled = false;
			this.textBox37.Location = new System.Drawing.Point(72, 236);
			this.textBox37.Name = "textBox37";
			this.textBox37.Size = new System.Drawing.Size(136, 19);
			this.textBox37.TabIndex = 18;
			this.textBox37.Text = "0.000E+000";
			this.toolTip3.SetToolTip(this.textBox37, "回転数");
			// 
			// checkBox11
			// 
			this.checkBox11.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox11.BackColor = System.Drawing.Color.PaleGoldenrod;
			this.checkBox11.Checked = true;
			this.checkBox11.Location = new System.Drawing.Point(4, 260);
			this.checkBox11.Name = "checkBox11";
			this.checkBox11.Size = new System.Drawing.Size(100, 20);
			this.checkBox11.TabIndex = 19;
			this.checkBox11.Text = "追加設定";
			this.checkBox11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip3.SetToolTip(this.checkBox11, "既存の体積力に追加して設定");
			this.checkBox11.CheckedChanged += new System.EventHandler(this.checkBox11_CheckedChanged);
			// 
			// button61
			// 
			this.button61.Location = new System.Drawing.Point(4, 284);
			this.button61.Name = "button61";
			this.button61.Size = new System.Drawing.Size(100, 22);
			this.button61.TabIndex = 20;
			this.button61.Text = "要素選択";
			this.toolTip3.SetToolTip(this.button61, "体積力を付与する要素のｶｰｿﾙ指定");
			this.button61.Click += new System.EventHandler(this.button61_Click);
			// 
			// button59
			// 
			this.button59.Location = new System.Drawing.Point(108, 284);
			this.button59.Name = "button59";
			this.button59.Size = new System.Drawing.Size(100, 22);
			this.button59.TabIndex = 21;
			this.button59.Text = "付与実行";
			this.toolTip3.SetToolTip(this.button59, "ｶｰｿﾙ選択された要素に体積力付与実行");
			this.button59.Click += new System.EventHandler(this.button59_Click);
			// 
			// tabPage12
			// 
			this.tabPage12.Controls.Add(this.label103);
			this.tabPage12.Controls.Add(this.label110);
			this.tabPage12.Controls.Add(this.textBox38);
			this.tabPage12.Controls.Add(this.label101);
			this.tabPage12.Controls.Add(this.hScrollBar1);
			this.tabPage12.Controls.Add(this.label67);
			this.tabPage12.Controls.Add(this.button64);
			this.tabPage12.Controls.Add(this.button62);
			this.tabPage12.Controls.Add(this.button63);
			this.tabPage12.Controls.Add(this.button65);
			this.tabPage12.Controls.Add(this.label142);
			this.tabPage12.Controls.Add(this.label141);
			this.tabPage12.Controls.Add(this.textBox50);
			this.tabPage12.Controls.Add(this.label102);
			this.tabPage12.Controls.Add(this.hScrollBar2);
			this.tabPage12.Controls.Add(this.label71);
			this.tabPage12.Controls.Add(this.button82);
			this.tabPage12.Controls.Add(this.button80);
			this.tabPage12.Controls.Add(this.button81);
			this.tabPage12.Controls.Add(this.button79);
			this.tabPage12.Controls.Add(this.label115);
			this.tabPage12.Controls.Add(this.label116);
			this.tabPage12.Controls.Add(this.textBox42);
			this.tabPage12.Controls.Add(this.label104);
			this.tabPage12.Controls.Add(this.hScrollBar4);
			this.tabPage12.Controls.Add(this.label75);
			this.tabPage12.Controls.Add(this.button71);
			this.tabPage12.Controls.Add(this.button69);
			this.tabPage12.Controls.Add(this.button70);
			this.tabPage12.Controls.Add(this.button73);
			this.tabPage12.Controls.Add(this.label121);
			this.tabPage12.Controls.Add(this.button75);
			this.tabPage12.Controls.Add(this.label122);
			this.tabPage12.Controls.Add(this.textBox44);
			this.tabPage12.Controls.Add(this.label105);
			this.tabPage12.Controls.Add(this.label126);
			this.tabPage12.Controls.Add(this.label106);
			this.tabPage12.Controls.Add(this.label132);
			this.tabPage12.Location = new System.Drawing.Point(4, 40);
			this.tabPage12.Name = "tabPage12";
			this.tabPage12.TabIndex = 2;
			this.tabPage12.Text = "温度/発熱";
			// 
			// label103
			// 
			this.label103.Location = new System.Drawing.Point(4, 4);
			this.label103.Name = "label103";
			this.label103.Size = new System.Drawing.Size(204, 16);
			this.label103.TabIndex = 0;
			this.label103.Text = "■節点温度条件";
			// 
			// label110
			// 
			this.label110.Location = new System.Drawing.Point(4, 24);
			this.label110.Name = "label110";
			this.label110.Size = new System.Drawing.Size(68, 16);
			this.label110.TabIndex = 1;
			this.label110.Text = "　　 温度";
			// 
			// textBox38
			// 
			this.textBox38.Location = new System.Drawing.Point(72, 22);
			this.textBox38.Name = "textBox38";
			this.textBox38.Size = new System.Drawing.Size(136, 19);
			this.textBox38.TabIndex = 2;
			this.textBox38.Text = "0.000E+000";
			// 
			// label101
			// 
			this.label101.Location = new System.Drawing.Point(4, 46);
			this.label101.Name = "label101";
			this.label101.Size = new System.Drawing.Size(48, 16);
			this.label101.TabIndex = 3;
			this.label101.Text = "表示色";
			// 
			// hScrollBar1
			// 
			this.hScrollBar1.LargeChange = 1;
			this.hScrollBar1.Location = new System.Drawing.Point(52, 46);
			this.hScrollBar1.Maximum = 15;
			this.hScrollBar1.Name = "hScrollBar1";
			this.hScrollBar1.Size = new System.Drawing.Size(132, 16);
			this.hScrollBar1.TabIndex = 4;
			this.hScrollBar1.Value = 12;
			this.hScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar1_Scroll);
			// 
			// label67
			// 
			this.label67.BackColor = System.Drawing.Color.Red;
			this.label67.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label67.Location = new System.Drawing.Point(188, 46);
			this.label67.Name = "label67";
			this.label67.Size = new System.Drawing.Size(20, 16);
			this.label67.TabIndex = 5;
			this.label67.Text = "";
			// 
			// button64
			// 
			this.button64.Location = new System.Drawing.Point(4, 66);
			this.button64.Name = "button64";
			this.button64.Size = new System.Drawing.Size(66, 22);
			this.button64.TabIndex = 6;
			this.button64.Text = "節点選択";
			this.button64.Click += new System.EventHandler(this.button64_Click);
			// 
			// button62
			// 
			this.button62.Location = new System.Drawing.Point(72, 66);
			this.button62.Name = "button62";
			this.button62.Size = new System.Drawing.Size(66, 22);
			this.button62.TabIndex = 7;
			this.button62.Text = "設定";
			this.button62.Click += new System.EventHandler(this.button62_Click);
			// 
			// button63
			// 
			this.button63.Location = new System.Drawing.Point(140, 66);
			this.button63.Name = "button63";
			this.button63.Size = new System.Drawing.Size(68, 22);
			this.button63.TabIndex = 8;
			this.button63.Text = "削除";
			this.button63.Click += new System.EventHandler(this.button63_Click);
			// 
			// button65
			// 
			this.button65.Location = new System.Drawing.Point(4, 90);
			this.button65.Name = "button65";
			this.button65.Size = new System.Drawing.Size(134, 22);
			this.button65.TabIndex = 9;
			this.button65.Text = "全温度削除";
			this.button65.Click += new System.EventHandler(this.button65_Click);
			// 
			// label142
			// 
			this.label142.Location = new System.Drawing.Point(4, 120);
			this.label142.Name = "label142";
			this.label142.Size = new System.Drawing.Size(204, 16);
			this.label142.TabIndex = 10;
			this.label142.Text = "■節点発熱条件";
			// 
			// label141
			// 
			this.label141.Location = new System.Drawing.Point(4, 140);
			this.label141.Name = "label141";
			this.label141.Size = new System.Drawing.Size(68, 16);
			this.label141.TabIndex = 11;
			this.label141.Text = "発熱";
			// 
			// textBox50
			// 
			this.textBox50.Location = new System.Drawing.Point(72, 138);
			this.textBox50.Name = "textBox50";
			this.textBox50.Size = new System.Drawing.Size(136, 19);
			this.textBox50.TabIndex = 12;
			this.textBox50.Text = "0.000E+000";
			// 
			// label102
			// 
			this.label102.Location = new System.Drawing.Point(4, 162);
			this.label102.Name = "label102";
			this.label102.Size = new System.Drawing.Size(48, 16);
			this.label102.TabIndex = 13;
			this.label102.Text = "表示色";
			// 
			// hScrollBar2
			// 
			this.hScrollBar2.LargeChange = 1;
			this.hScrollBar2.Location = new System.Drawing.Point(52, 162);
			this.hScrollBar2.Maximum = 15;
			this.hScrollBar2.Name = "hScrollBar2";
			this.hScrollBar2.Size = new System.Drawing.Size(132, 16);
			this.hScrollBar2.TabIndex = 14;
			this.hScrollBar2.Value = 12;
			this.hScrollBar2.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar2_Scroll);
			// 
			// label71
			// 
			this.label71.BackColor = System.Drawing.Color.Red;
			this.label71.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label71.Location = new System.Drawing.Point(188, 162);
			this.label71.Name = "label71";
			this.label71.Size = new System.Drawing.Size(20, 16);
			this.label71.TabIndex = 15;
			this.label71.Text = "";
			// 
			// button82
			// 
			this.button82.Location = new System.Drawing.Point(4, 182);
			this.button82.Name = "button82";
			this.button82.Size = new System.Drawing.Size(66, 22);
			this.button82.TabIndex = 16;
			this.button82.Text = "節点選択";
			this.button82.Click += new System.EventHandler(this.button82_Click);
			// 
			// button80
			// 
			this.button80.Location = new System.Drawing.Point(72, 182);
			this.button80.Name = "button80";
			this.button80.Size = new System.Drawing.Size(66, 22);
			this.button80.TabIndex = 17;
			this.button80.Text = "設定";
			this.button80.Click += new System.EventHandler(this.button80_Click);
			// 
			// button81
			// 
			this.button81.Location = new System.Drawing.Point(140, 182);
			this.button81.Name = "button81";
			this.button81.Size = new System.Drawing.Size(68, 22);
			this.button81.TabIndex = 18;
			this.button81.Text = "削除";
			this.button81.Click += new System.EventHandler(this.button81_Click);
			// 
			// button79
			// 
			this.button79.Location = new System.Drawing.Point(4, 206);
			this.button79.Name = "button79";
			this.button79.Size = new System.Drawing.Size(134, 22);
			this.button79.TabIndex = 19;
			this.button79.Text = "全節点発熱削除";
			this.button79.Click += new System.EventHandler(this.button79_Click);
			// 
			// label115
			// 
			this.label115.Location = new System.Drawing.Point(4, 236);
			this.label115.Name = "label115";
			this.label115.Size = new System.Drawing.Size(204, 16);
			this.label115.TabIndex = 20;
			this.label115.Text = "■要素発熱条件";
			// 
			// label116
			// 
			this.label116.Location = new System.Drawing.Point(4, 256);
			this.label116.Name = "label116";
			this.label116.Size = new System.Drawing.Size(68, 16);
			this.label116.TabIndex = 21;
			this.label116.Text = "発熱";
			// 
			// textBox42
			// 
			this.textBox42.Location = new System.Drawing.Point(72, 254);
			this.textBox42.Name = "textBox42";
			this.textBox42.Size = new System.Drawing.Size(136, 19);
			this.textBox42.TabIndex = 22;
			this.textBox42.Text = "0.000E+000";
			// 
			// label104
			// 
			this.label104.Location = new System.Drawing.Point(4, 278);
			this.label104.Name = "label104";
			this.label104.Size = new System.Drawing.Size(48, 16);
			this.label104.TabIndex = 23;
			this.label104.Text = "表示色";
			// 
			// hScrollBar4
			// 
			this.hScrollBar4.LargeChange = 1;
			this.hScrollBar4.Location = new System.Drawing.Point(52, 278);
			this.hScrollBar4.Maximum = 15;
			this.hScrollBar4.Name = "hScrollBar4";
			this.hScrollBar4.Size = new System.Drawing.Size(132, 16);
			this.hScrollBar4.TabIndex = 24;
			this.hScrollBar4.Value = 13;
			this.hScrollBar4.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar4_Scroll);
			// 
			// label75
			// 
			this.label75.BackColor = System.Drawing.Color.Fuchsia;
			this.label75.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label75.Location = new System.Drawing.Point(188, 278);
			this.label75.Name = "label75";
			this.label75.Size = new System.Drawing.Size(20, 16);
			this.label75.TabIndex = 25;
			this.label75.Text = "";
			// 
			// button71
			// 
			this.button71.Location = new System.Drawing.Point(4, 298);
			this.button71.Name = "button71";
			this.button71.Size = new System.Drawing.Size(66, 22);
			this.button71.TabIndex = 26;
			this.button71.Text = "要素選択";
			this.button71.Click += new System.EventHandler(this.button71_Click);
			// 
			// button69
			// 
			this.button69.Location = new System.Drawing.Point(72, 298);
			this.button69.Name = "button69";
			this.button69.Size = new System.Drawing.Size(66, 22);
			this.button69.TabIndex = 27;
			this.button69.Text = "設定";
			this.button69.Click += new System.EventHandler(this.button69_Click);
			// 
			// button70
			// 
			this.button70.Location = new System.Drawing.Point(140, 298);
			this.button70.Name = "button70";
			this.button70.Size = new System.Drawing.Size(68, 22);
			this.button70.TabIndex = 28;
			this.button70.Text = "削除";
			this.button70.Click += new System.EventHandler(this.button70_Click);
			// 
			// button73
			// 
			this.button73.Location = new System.Drawing.Point(4, 322);
			this.button73.Name = "button73";
			this.button73.Size = new System.Drawing.Size(134, 22);
			this.button73.TabIndex = 29;
			this.button73.Text = "全要素発熱削除";
			this.button73.Click += new System.EventHandler(this.button73_Click);
			// 
			// label121
			// 
			this.label121.Location = new System.Drawing.Point(4, 352);
			this.label121.Name = "label121";
			this.label121.Size = new System.Drawing.Size(204, 16);
			this.label121.TabIndex = 30;
			this.label121.Text = "要素発熱";
			// 
			// button75
			// 
			this.button75.Location = new System.Drawing.Point(4, 370);
			this.button75.Name = "button75";
			this.button75.Size = new System.Drawing.Size(66, 22);
			this.button75.TabIndex = 31;
			this.button75.Text = "要素選択";
			this.toolTip3.SetToolTip(this.button75, "換算する要素のｶｰｿﾙ指定");
			this.button75.Click += new System.EventHandler(this.button75_Click);
			// 
			// label122
			// 
			this.label122.Location = new System.Drawing.Point(72, 372);
			this.label122.Name = "label122";
			this.label122.Size = new System.Drawing.Size(48, 16);
			this.label122.TabIndex = 32;
			this.label122.Text = "発熱量";
			// 
			// textBox44
			// 
			this.textBox44.Location = new System.Drawing.Point(120, 370);
			this.textBox44.Name = "textBox44";
			this.textBox44.Size = new System.Drawing.Size(88, 19);
			this.textBox44.TabIndex = 33;
			this.textBox44.Text = "0.000E+000";
			this.toolTip3.SetToolTip(this.textBox44, "選択要素に与える総量");
			// 
			// label105
			// 
			this.label105.Location = new System.Drawing.Point(4, 396);
			this.label105.Name = "label105";
			this.label105.Size = new System.Drawing.Size(68, 16);
			this.label105.TabIndex = 34;
			this.label105.Text = "面積";
			// 
			// label126
			// 
			this.label126.BackColor = System.Drawing.Color.Black;
			this.label126.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label126.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label126.ForeColor = System.Drawing.Color.Aqua;
			this.label126.Location = new System.Drawing.Point(72, 394);
			this.label126.Name = "label126";
			this.label126.Size = new System.Drawing.Size(136, 19);
			this.label126.TabIndex = 35;
			this.label126.Text = "0.000E+000";
			this.label126.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.toolTip3.SetToolTip(this.label126, "選択要素の面積（体積）の合計");
			// 
			// label106
			// 
			this.label106.Location = new System.Drawing.Point(4, 418);
			this.label106.Name = "label106";
			this.label106.Size = new System.Drawing.Size(68, 16);
			this.label106.TabIndex = 36;
			this.label106.Text = "単位当り";
			// 
			// label132
			// 
			this.label132.BackColor = System.Drawing.Color.Black;
			this.label132.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label132.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label132.ForeColor = System.Drawing.Color.Aqua;
			this.label132.Location = new System.Drawing.Point(72, 416);
			this.label132.Name = "label132";
			this.label132.Size = new System.Drawing.Size(136, 19);
			this.label132.TabIndex = 37;
			this.label132.Text = "0.000E+000";
			this.label132.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.toolTip3.SetToolTip(this.label132, "総量を面積（体積）で割った値");
			// 
			// tabPage14
			// 
			this.tabPage14.Controls.Add(this.label111);
			this.tabPage14.Controls.Add(this.radioButton20);
			this.tabPage14.Controls.Add(this.radioButton21);
			this.tabPage14.Controls.Add(this.label107);
			this.tabPage14.Controls.Add(this.textBox39);
			this.tabPage14.Controls.Add(this.label108);
			this.tabPage14.Controls.Add(this.textBox40);
			this.tabPage14.Controls.Add(this.label109);
			this.tabPage14.Controls.Add(this.textBox41);
			this.tabPage14.Controls.Add(this.checkBox12);
			this.tabPage14.Controls.Add(this.label112);
			this.tabPage14.Controls.Add(this.hScrollBar3);
			this.tabPage14.Controls.Add(this.label72);
			this.tabPage14.Controls.Add(this.button68);
			this.tabPage14.Controls.Add(this.button66);
			this.tabPage14.Controls.Add(this.button67);
			this.tabPage14.Controls.Add(this.button72);
			this.tabPage14.Controls.Add(this.label113);
			this.tabPage14.Controls.Add(this.button74);
			this.tabPage14.Controls.Add(this.label114);
			this.tabPage14.Controls.Add(this.textBox43);
			this.tabPage14.Controls.Add(this.label117);
			this.tabPage14.Controls.Add(this.label125);
			this.tabPage14.Controls.Add(this.label118);
			this.tabPage14.Controls.Add(this.label131);
			this.tabPage14.Location = new System.Drawing.Point(4, 40);
			this.tabPage14.Name = "tabPage14";
			this.tabPage14.TabIndex = 3;
			this.tabPage14.Text = "熱伝達";
			// 
			// label111
			// 
			this.label111.ForeColor = System.Drawing.Color.Maroon;
			this.label111.Location = new System.Drawing.Point(4, 4);
			this.label111.Name = "label111";
			this.label111.Size = new System.Drawing.Size(204, 16);
			this.label111.TabIndex = 0;
			this.label111.Text = "■熱伝達条件(エッジ)";
			// 
			// radioButton20
			// 
			this.radioButton20.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButton20.BackColor = System.Drawing.Color.Lavender;
			this.radioButton20.Checked = true;
			this.radioButton20.Location = new System.Drawing.Point(4, 22);
			this.radioButton20.Name = "radioButton20";
			this.radioButton20.Size = new System.Drawing.Size(100, 20);
			this.radioButton20.TabIndex = 1;
			this.radioButton20.Text = "熱伝達";
			this.radioButton20.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip3.SetToolTip(this.radioButton20, "熱伝達率と温度∞で設定");
			this.radioButton20.CheckedChanged += new System.EventHandler(this.radioButton20_CheckedChanged);
			// 
			// radioButton21
			// 
			this.radioButton21.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButton21.Location = new System.Drawing.Point(108, 22);
			this.radioButton21.Name = "radioButton21";
			this.radioButton21.Size = new System.Drawing.Size(100, 20);
			this.radioButton21.TabIndex = 2;
			this.radioButton21.Text = "熱流束";
			this.radioButton21.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip3.SetToolTip(this.radioButton21, "熱流束で設定");
			this.radioButton21.CheckedChanged += new System.EventHandler(this.radioButton21_CheckedChanged);
			// 
			// label107
			// 
			this.label107.Location = new System.Drawing.Point(4, 48);
			this.label107.Name = "label107";
			this.label107.Size = new System.Drawing.Size(68, 16);
			this.label107.TabIndex = 3;
			this.label107.Text = "熱伝達率";
			// 
			// textBox39
			// 
			this.textBox39.Location = new System.Drawing.Point(72, 46);
			this.textBox39.Name = "textBox39";
			this.textBox39.Size = new System.Drawing.Size(136, 19);
			this.textBox39.TabIndex = 4;
			this.textBox39.Text = "0.000E+000";
			this.toolTip3.SetToolTip(this.textBox39, "エッジの熱伝達率（SI-W/(m2K)）");
			// 
			// label108
			// 
			this.label108.Location = new System.Drawing.Point(4, 70);
			this.label108.Name = "label108";
			this.label108.Size = new System.Drawing.Size(68, 16);
			this.label108.TabIndex = 5;
			this.label108.Text = "温度∞";
			// 
			// textBox40
			// 
			this.textBox40.Location = new System.Drawing.Point(72, 68);
			this.textBox40.Name = "textBox40";
			this.textBox40.Size = new System.Drawing.Size(136, 19);
			this.textBox40.TabIndex = 6;
			this.textBox40.Text = "0.000E+000";
			this.toolTip3.SetToolTip(this.textBox40, "外部の温度（SI-K）");
			// 
			// label109
			// 
			this.label109.Location = new System.Drawing.Point(4, 92);
			this.label109.Name = "label109";
			this.label109.Size = new System.Drawing.Size(68, 16);
			this.label109.TabIndex = 7;
			this.label109.Text = "熱流束";
			// 
			// textBox41
			// 
			this.textBox41.Enabled = false;
			this.textBox41.Location = new System.Drawing.Point(72, 90);
			this.textBox41.Name = "textBox41";
			this.textBox41.Size = new System.Drawing.Size(136, 19);
			this.textBox41.TabIndex = 8;
			this.textBox41.Text = "0.000E+000";
			this.toolTip3.SetToolTip(this.textBox41, "エッジの熱流束（SI-W/m2）");
			// 
			// checkBox12
			// 
			this.checkBox12.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox12.BackColor = System.Drawing.Color.PaleGoldenrod;
			this.checkBox12.Checked = true;
			this.checkBox12.Location = new System.Drawing.Point(4, 114);
			this.checkBox12.Name = "checkBox12";
			this.checkBox12.Size = new System.Drawing.Size(100, 20);
			this.checkBox12.TabIndex = 9;
			this.checkBox12.Text = "外周のみ";
			this.checkBox12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip3.SetToolTip(this.checkBox12, "外周のエッジのみを選択対象にする");
			this.checkBox12.CheckedChanged += new System.EventHandler(this.checkBox12_CheckedChanged);
			// 
			// label112
			// 
			this.label112.Location = new System.Drawing.Point(4, 140);
			this.label112.Name = "label112";
			this.label112.Size = new System.Drawing.Size(48, 16);
			this.label112.TabIndex = 10;
			this.label112.Text = "表示色";
			// 
			// hScrollBar3
			// 
			this.hScrollBar3.LargeChange = 1;
			this.hScrollBar3.Location = new System.Drawing.Point(52, 140);
			this.hScrollBar3.Maximum = 15;
			this.hScrollBar3.Name = "hScrollBar3";
			this.hScrollBar3.Size = new System.Drawing.Size(132, 16);
			this.hScrollBar3.TabIndex = 11;
			this.hScrollBar3.Value = 12;
			this.toolTip3.SetToolTip(this.hScrollBar3, "熱伝達の表示色");
			this.hScrollBar3.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar3_Scroll);
			// 
			// label72
			// 
			this.label72.BackColor = System.Drawing.Color.Red;
			this.label72.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label72.Location = new System.Drawing.Point(188, 140);
			this.label72.Name = "label72";
			this.label72.Size = new System.Drawing.Size(20, 16);
			this.label72.TabIndex = 12;
			this.label72.Text = "";
			// 
			// button68
			// 
			this.button68.Location = new System.Drawing.Point(4, 160);
			this.button68.Name = "button68";
			this.button68.Size = new System.Drawing.Size(66, 22);
			this.button68.TabIndex = 13;
			this.button68.Text = "エッジ選択";
			this.toolTip3.SetToolTip(this.button68, "熱伝達を設定するエッジのｶｰｿﾙ指定");
			this.button68.Click += new System.EventHandler(this.button68_Click);
			// 
			// button66
			// 
			this.button66.Location = new System.Drawing.Point(72, 160);
			this.button66.Name = "button66";
			this.button66.Size = new System.Drawing.Size(66, 22);
			this.button66.TabIndex = 14;
			this.button66.Text = "設定";
			this.toolTip3.SetToolTip(this.button66, "ｶｰｿﾙ選択されたエッジに熱伝達設定実行");
			this.button66.Click += new System.EventHandler(this.button66_Click);
			// 
			// button67
			// 
			this.button67.Location = new System.Drawing.Point(140, 160);
			this.button67.Name = "button67";
			this.button67.Size = new System.Drawing.Size(68, 22);
			this.button67.TabIndex = 15;
			this.button67.Text = "削除";
			this.toolTip3.SetToolTip(this.button67, "ｶｰｿﾙ選択されたエッジの熱伝達削除実行");
			this.button67.Click += new System.EventHandler(this.button67_Click);
			// 
			// button72
			// 
			this.button72.Location = new System.Drawing.Point(4, 184);
			this.button72.Name = "button72";
			this.button72.Size = new System.Drawing.Size(134, 22);
			this.button72.TabIndex = 16;
			this.button72.Text = "全熱伝達削除";
			this.toolTip3.SetToolTip(this.button72, "全エッジの熱伝達条件の削除実行");
			this.button72.Click += new System.EventHandler(this.button72_Click);
			// 
			// label113
			// 
			this.label113.Location = new System.Drawing.Point(4, 214);
			this.label113.Name = "label113";
			this.label113.Size = new System.Drawing.Size(204, 16);
			this.label113.TabIndex = 17;
			this.label113.Text = "エッジ換算";
			// 
			// button74
			// 
			this.button74.Location = new System.Drawing.Point(4, 232);
			this.button74.Name = "button74";
			this.button74.Size = new System.Drawing.Size(66, 22);
			this.button74.TabIndex = 18;
			this.button74.Text = "エッジ選択";
			this.toolTip3.SetToolTip(this.button74, "換算するエッジのｶｰｿﾙ指定");
			this.button74.Click += new System.EventHandler(this.button74_Click);
			// 
			// label114
			// 
			this.label114.Location = new System.Drawing.Point(72, 234);
			this.label114.Name = "label114";
			this.label114.Size = new System.Drawing.Size(48, 16);
			this.label114.TabIndex = 19;
			this.label114.Text = "総量";
			// 
			// textBox43
			// 
			this.textBox43.Location = new System.Drawing.Point(120, 232);
			this.textBox43.Name = "textBox43";
			this.textBox43.Size = new System.Drawing.Size(88, 19);
			this.textBox43.TabIndex = 20;
			this.textBox43.Text = "0.000E+000";
			this.toolTip3.SetToolTip(this.textBox43, "選択エッジに与える総量");
			// 
			// label117
			// 
			this.label117.Location = new System.Drawing.Point(4, 258);
			this.label117.Name = "label117";
			this.label117.Size = new System.Drawing.Size(68, 16);
			this.label117.TabIndex = 21;
			this.label117.Text = "面積";
			// 
			// label125
			// 
			this.label125.BackColor = System.Drawing.Color.Black;
			this.label125.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label125.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label125.ForeColor = System.Drawing.Color.Aqua;
			this.label125.Location = new System.Drawing.Point(72, 256);
			this.label125.Name = "label125";
			this.label125.Size = new System.Drawing.Size(136, 19);
			this.label125.TabIndex = 22;
			this.label125.Text = "0.000E+000";
			this.label125.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.toolTip3.SetToolTip(this.label125, "選択エッジの面積（長さ×板厚）の合計");
			// 
			// label118
			// 
			this.label118.Location = new System.Drawing.Point(4, 280);
			this.label118.Name = "label118";
			this.label118.Size = new System.Drawing.Size(68, 16);
			this.label118.TabIndex = 23;
			this.label118.Text = "単位当り";
			// 
			// label131
			// 
			this.label131.BackColor = System.Drawing.Color.Black;
			this.label131.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label131.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label131.ForeColor = System.Drawing.Color.Aqua;
			this.label131.Location = new System.Drawing.Point(72, 278);
			this.label131.Name = "label131";
			this.label131.Size = new System.Drawing.Size(136, 19);
			this.label131.TabIndex = 24;
			this.label131.Text = "0.000E+000";
			this.label131.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.toolTip3.SetToolTip(this.label131, "総量を面積で割った値");
			// 
			// tabPage15
			// 
			this.tabPage15.Controls.Add(this.label119);
			this.tabPage15.Controls.Add(this.label120);
			this.tabPage15.Controls.Add(this.radioButton25);
			this.tabPage15.Controls.Add(this.radioButton24);
			this.tabPage15.Controls.Add(this.label123);
			this.tabPage15.Controls.Add(this.radioButton26);
			this.tabPage15.Controls.Add(this.radioButton27);
			this.tabPage15.Controls.Add(this.radioButton28);
			this.tabPage15.Controls.Add(this.radioButton29);
			this.tabPage15.Controls.Add(this.radioButton30);
			this.tabPage15.Controls.Add(this.radioButton31);
			this.tabPage15.Controls.Add(this.radioButton32);
			this.tabPage15.Controls.Add(this.label159);
			this.tabPage15.Controls.Add(this.radioButton33);
			this.tabPage15.Controls.Add(this.radioButton34);
			this.tabPage15.Controls.Add(this.radioButton35);
			this.tabPage15.Controls.Add(this.radioButton36);
			this.tabPage15.Controls.Add(this.radioButton37);
			this.tabPage15.Controls.Add(this.radioButton38);
			this.tabPage15.Controls.Add(this.radioButton39);
			this.tabPage15.Controls.Add(this.label124);
			this.tabPage15.Controls.Add(this.radioButton40);
			this.tabPage15.Controls.Add(this.radioButton41);
			this.tabPage15.Controls.Add(this.button60);
			this.tabPage15.Location = new System.Drawing.Point(4, 40);
			this.tabPage15.Name = "tabPage15";
			this.tabPage15.TabIndex = 4;
			this.tabPage15.Text = "読込み";
			// 
			// label119
			// 
			this.label119.Location = new System.Drawing.Point(4, 4);
			this.label119.Name = "label119";
			this.label119.Size = new System.Drawing.Size(214, 16);
			this.label119.TabIndex = 0;
			this.label119.Text = "■データのダイレクト読込み";
			// 
			// label120
			// 
			this.label120.Location = new System.Drawing.Point(4, 24);
			this.label120.Name = "label120";
			this.label120.Size = new System.Drawing.Size(214, 16);
			this.label120.TabIndex = 1;
			this.label120.Text = "形状";
			// 
			// radioButton25
			// 
			this.radioButton25.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButton25.Location = new System.Drawing.Point(4, 42);
			this.radioButton25.Name = "radioButton25";
			this.radioButton25.Size = new System.Drawing.Size(106, 20);
			this.radioButton25.TabIndex = 2;
			this.radioButton25.Text = "節点";
			this.radioButton25.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip3.SetToolTip(this.radioButton25, "節点座標の読込み");
			this.radioButton25.CheckedChanged += new System.EventHandler(this.radioButton25_CheckedChanged);
			// 
			// radioButton24
			// 
			this.radioButton24.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButton24.Location = new System.Drawing.Point(112, 42);
			this.radioButton24.Name = "radioButton24";
			this.radioButton24.Size = new System.Drawing.Size(106, 20);
			this.radioButton24.TabIndex = 3;
			this.radioButton24.Text = "要素";
			this.radioButton24.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip3.SetToolTip(this.radioButton24, "要素（ｺﾈｸﾃｨﾋﾞﾃｨ）の読込み");
			this.radioButton24.CheckedChanged += new System.EventHandler(this.radioButton24_CheckedChanged);
			// 
			// label123
			// 
			this.label123.Location = new System.Drawing.Point(4, 68);
			this.label123.Name = "label123";
			this.label123.Size = new System.Drawing.Size(214, 16);
			this.label123.TabIndex = 4;
			this.label123.Text = "メカニカル";
			// 
			// radioButton26
			// 
			this.radioButton26.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButton26.BackColor = System.Drawing.Color.Lavender;
			this.radioButton26.Checked = true;
			this.radioButton26.Location = new System.Drawing.Point(4, 86);
			this.radioButton26.Name = "radioButton26";
			this.radioButton26.Size = new System.Drawing.Size(106, 20);
			this.radioButton26.TabIndex = 5;
			this.radioButton26.Text = "材料物性値";
			this.radioButton26.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip3.SetToolTip(this.radioButton26, "メカニカル材料物性値の読込み");
			this.radioButton26.CheckedChanged += new System.EventHandler(this.radioButton26_CheckedChanged);
			// 
			// radioButton27
			// 
			this.radioButton27.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButton27.Location = new System.Drawing.Point(112, 86);
			this.radioButton27.Name = "radioButton27";
			this.radioButton27.Size = new System.Drawing.Size(106, 20);
			this.radioButton27.TabIndex = 6;
			this.radioButton27.Text = "要素材料";
			this.radioButton27.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip3.SetToolTip(this.radioButton27, "要素のメカニカル材料NOの読込み");
			this.radioButton27.CheckedChanged += new System.EventHandler(this.radioButton27_CheckedChanged);
			// 
			// radioButton28
			// 
			this.radioButton28.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButton28.Location = new System.Drawing.Point(4, 108);
			this.radioButton28.Name = "radioButton28";
			this.radioButton28.Size = new System.Drawing.Size(106, 20);
			this.radioButton28.TabIndex = 7;
			this.radioButton28.Text = "節点拘束";
			this.radioButton28.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip3.SetToolTip(this.radioButton28, "節点拘束条件の読込み");
			this.radioButton28.CheckedChanged += new System.EventHandler(this.radioButton28_CheckedChanged);
			// 
			// radioButton29
			// 
			this.radioButton29.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButton29.Location = new System.Drawing.Point(112, 108);
			this.radioButton29.Name = "radioButton29";
			this.radioButton29.Size = new System.Drawing.Size(106, 20);
			this.radioButton29.TabIndex = 8;
			this.radioButton29.Text = "タイイング";
			this.radioButton29.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip3.SetToolTip(this.radioButton29, "節点タイイングの読込み");
			this.radioButton29.CheckedChanged += new System.EventHandler(this.radioButton29_CheckedChanged);
			// 
			// radioButton30
			// 
			this.radioButton30.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButton30.Location = new System.Drawing.Point(4, 130);
			this.radioButton30.Name = "radioButton30";
			this.radioButton30.Size = new System.Drawing.Size(106, 20);
			this.radioButton30.TabIndex = 9;
			this.radioButton30.Text = "節点荷重";
			this.radioButton30.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip3.SetToolTip(this.radioButton30, "節点荷重条件の読込み");
			this.radioButton30.CheckedChanged += new System.EventHandler(this.radioButton30_CheckedChanged);
			// 
			// radioButton31
			// 
			this.radioButton31.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButton31.Location = new System.Drawing.Point(112, 130);
			this.radioButton31.Name = "radioButton31";
			this.radioButton31.Size = new System.Drawing.Size(106, 20);
			this.radioButton31.TabIndex = 10;
			this.radioButton31.Text = "要素温度T0";
			this.radioButton31.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip3.SetToolTip(this.radioButton31, "要素初期温度T0の読込み");
			this.radioButton31.CheckedChanged += new System.EventHandler(this.radioButton31_CheckedChanged);
			// 
			// radioButton32
			// 
			this.radioButton32.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButton32.Location = new System.Drawing.Point(4, 152);
			this.radioButton32.Name = "radioButton32";
			this.radioButton32.Size = new System.Drawing.Size(106, 20);
			this.radioButton32.TabIndex = 11;
			this.radioButton32.Text = "要素温度T";
			this.radioButton32.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip3.SetToolTip(this.radioButton32, "要素温度Tの読込み");
			this.radioButton32.CheckedChanged += new System.EventHandler(this.radioButton32_CheckedChanged);
			// 
			// label159
			// 
			this.label159.Location = new System.Drawing.Point(4, 178);
			this.label159.Name = "label159";
			this.label159.Size = new System.Drawing.Size(214, 16);
			this.label159.TabIndex = 12;
			this.label159.Text = "熱伝導";
			// 
			// radioButton33
			// 
			this.radioButton33.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButton33.Location = new System.Drawing.Point(4, 196);
			this.radioButton33.Name = "radioButton33";
			this.radioButton33.Size = new System.Drawing.Size(106, 20);
			this.radioButton33.TabIndex = 13;
			this.radioButton33.Text = "材料物性値";
			this.radioButton33.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.radioButton33.CheckedChanged += new System.EventHandler(this.radioButton33_CheckedChanged);
			// 
			// radioButton34
			// 
			this.radioButton34.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButton34.Location = new System.Drawing.Point(112, 196);
			this.radioButton34.Name = "radioButton34";
			this.radioButton34.Size = new System.Drawing.Size(106, 20);
			this.radioButton34.TabIndex = 14;
			this.radioButton34.Text = "要素材料";
			this.radioButton34.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip3.SetToolTip(this.radioButton34, "要素の材料NOの読込み");
			this.radioButton34.CheckedChanged += new System.EventHandler(this.radioButton34_CheckedChanged);
			// 
			// radioButton35
			// 
			this.radioButton35.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButton35.Location = new System.Drawing.Point(4, 218);
			this.radioButton35.Name = "radioButton35";
			this.radioButton35.Size = new System.Drawing.Size(106, 20);
			this.radioButton35.TabIndex = 15;
			this.radioButton35.Text = "節点温度";
			this.radioButton35.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.radioButton35.CheckedChanged += new System.EventHandler(this.radioButton35_CheckedChanged);
			// 
			// radioButton36
			// 
			this.radioButton36.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButton36.Location = new System.Drawing.Point(112, 218);
			this.radioButton36.Name = "radioButton36";
			this.radioButton36.Size = new System.Drawing.Size(106, 20);
			this.radioButton36.TabIndex = 16;
			this.radioButton36.Text = "節点発熱";
			this.radioButton36.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.radioButton36.CheckedChanged += new System.EventHandler(this.radioButton36_CheckedChanged);
			// 
			// radioButton37
			// 
			this.radioButton37.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButton37.Location = new System.Drawing.Point(4, 240);
			this.radioButton37.Name = "radioButton37";
			this.radioButton37.Size = new System.Drawing.Size(106, 20);
			this.radioButton37.TabIndex = 17;
			this.radioButton37.Text = "熱伝達";
			this.radioButton37.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip3.SetToolTip(this.radioButton37, "エッジ熱伝達条件の読込み");
			this.radioButton37.CheckedChanged += new System.EventHandler(this.radioButton37_CheckedChanged);
			// 
			// radioButton38
			// 
			this.radioButton38.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButton38.Location = new System.Drawing.Point(112, 240);
			this.radioButton38.Name = "radioButton38";
			this.radioButton38.Size = new System.Drawing.Size(106, 20);
			this.radioButton38.TabIndex = 18;
			this.radioButton38.Text = "熱流束";
			this.radioButton38.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip3.SetToolTip(this.radioButton38, "エッジ熱流束条件の読込み");
			this.radioButton38.CheckedChanged += new System.EventHandler(this.radioButton38_CheckedChanged);
			// 
			// radioButton39
			// 
			this.radioButton39.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButton39.Location = new System.Drawing.Point(4, 262);
			this.radioButton39.Name = "radioButton39";
			this.radioButton39.Size = new System.Drawing.Size(106, 20);
			this.radioButton39.TabIndex = 19;
			this.radioButton39.Text = "要素発熱";
			this.radioButton39.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.radioButton39.CheckedChanged += new System.EventHandler(this.radioButton39_CheckedChanged);
			// 
			// label124
			// 
			this.label124.Location = new System.Drawing.Point(4, 288);
			this.label124.Name = "label124";
			this.label124.Size = new System.Drawing.Size(214, 16);
			this.label124.TabIndex = 20;
			this.label124.Text = "ピエゾ";
			// 
			// radioButton40
			// 
			this.radioButton40.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButton40.Location = new System.Drawing.Point(4, 306);
			this.radioButton40.Name = "radioButton40";
			this.radioButton40.Size = new System.Drawing.Size(106, 20);
			this.radioButton40.TabIndex = 21;
			this.radioButton40.Text = "材料物性値";
			this.radioButton40.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip3.SetToolTip(this.radioButton40, "ピエゾ材料物性値の読込み");
			this.radioButton40.CheckedChanged += new System.EventHandler(this.radioButton40_CheckedChanged);
			// 
			// radioButton41
			// 
			this.radioButton41.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButton41.Location = new System.Drawing.Point(112, 306);
			this.radioButton41.Name = "radioButton41";
			this.radioButton41.Size = new System.Drawing.Size(106, 20);
			this.radioButton41.TabIndex = 22;
			this.radioButton41.Text = "要素材料";
			this.radioButton41.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip3.SetToolTip(this.radioButton41, "要素のピエゾ材料NOの読込み");
			this.radioButton41.CheckedChanged += new System.EventHandler(this.radioButton41_CheckedChanged);
			// 
			// button60
			// 
			this.button60.Location = new System.Drawing.Point(4, 336);
			this.button60.Name = "button60";
			this.button60.Size = new System.Drawing.Size(214, 22);
			this.button60.TabIndex = 23;
			this.button60.Text = "ファイル読込み";
			this.toolTip3.SetToolTip(this.button60, "選択した種類のデータをファイルから読込み");
			this.button60.Click += new System.EventHandler(this.button60_Click);
			// 
			// contextMenu1
			// 
			this.contextMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																	this.menuItem1,
																	this.menuItem2,
																	this.menuItem3,
																	this.menuItem4});
			// 
			// menuItem1
			// 
			this.menuItem1.Checked = true;
			this.menuItem1.Index = 0;
			this.menuItem1.RadioCheck = true;
			this.menuItem1.Text = "解析対象";
			this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 1;
			this.menuItem2.RadioCheck = true;
			this.menuItem2.Text = "境界条件";
			this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
			// 
			// menuItem3
			// 
			this.menuItem3.Index = 2;
			this.menuItem3.RadioCheck = true;
			this.menuItem3.Text = "表示";
			this.menuItem3.Click += new System.EventHandler(this.menuItem3_Click);
			// 
			// menuItem4
			// 
			this.menuItem4.Index = 3;
			this.menuItem4.RadioCheck = true;
			this.menuItem4.Text = "解析結果";
			this.menuItem4.Click += new System.EventHandler(this.menuItem4_Click);
			// 
			// timer1
			// 
			this.timer1.Interval = 100;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// timer2
			// 
			this.timer2.Interval = 100;
			this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
			// 
			// toolTip3
			// 
			this.toolTip3.Active = false;
			// 
			// Form2
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.ClientSize = new System.Drawing.Size(232, 580);
			this.ContextMenu = this.contextMenu1;
			this.ControlBox = false;
			this.Controls.Add(this.tabControl1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form2";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "モデリング";
			this.tabControl1.ResumeLayout(false);
			this.tabPage4.ResumeLayout(false);
			this.tabControl4.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.tabPage3.ResumeLayout(false);
			this.tabPage5.ResumeLayout(false);
			this.tabPage6.ResumeLayout(false);
			this.tabPage7.ResumeLayout(false);
			this.tabPage8.ResumeLayout(false);
			this.tabPage9.ResumeLayout(false);
			this.tabPage10.ResumeLayout(false);
			this.tabControl2.ResumeLayout(false);
			this.tabPage11.ResumeLayout(false);
			this.tabPage13.ResumeLayout(false);
			this.tabPage12.ResumeLayout(false);
			this.tabPage14.ResumeLayout(false);
			this.tabPage15.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
