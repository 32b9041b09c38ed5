/*
 * Renames captions and tooltips across several forms so that one shared set of controls names the
 * quantities of whichever physics is selected. The integer iYougo picks one of five vocabularies:
 * heat conduction (0), electric field (1), diffusion (2), electric current (3) or magnetic field
 * (4). iElemList and iNodeList decide whether two list headers are rewritten. Only Text, ForeColor
 * and tooltip strings change; no model data is read or written. Every form field touched (frm2,
 * frm3, frm4, frm6, frm7, frm10, frm15, frm17, frm19) must already hold a created form when this
 * runs, because a null form throws on first access.
 */
using System.Windows.Forms;
using System.Drawing;

namespace PolarFEM
{
	public partial class Model : V
	{
        //□P1166YougoChange
        //
        //■内容
        //用語を変更する．
        //'**************
		//'***用語の変更***
		//'**************
		public void YougoChange(){


       	// The branches are tested in order 0 to 4, and any other value of iYougo falls through
       	// with no change at all. Each branch writes the same set of controls, only with different
       	// wording, so switching from one value to another fully replaces the previous vocabulary
       	// rather than mixing the two. A control added to one branch must be added to all five, or
       	// it keeps the caption of whatever mode last set it.
       	if (iYougo == 0) {
//'////// 熱伝導
		frm2.label68.Text = "■熱伝導物性値";
		// The leading full-width spaces indent the two coefficient captions under the label68
		// heading. label69 and label134 name the x and y directional values of the one material
		// property, so the pair always changes together.
		frm2.label69.Text = "　　 熱伝導率kx";
		frm2.label134.Text = "　　 熱伝導率ky";

		// Tooltips for the material-definition controls on frm2: show a material, its number, its
		// x and y values, define it, the definition count, and the cursor, delete and assign
		// buttons. Only the physics noun differs between branches. This branch alone puts SI units
		// into the tooltips, here W/(mK) for the two conductivities.
		frm2.toolTip3.SetToolTip(frm2.button92, "材料NOの熱伝導物性値を表示．材料ﾘｽﾄﾊﾟﾈﾙにてﾘｽﾄ選択を行うことでも表示可能．");
		frm2.toolTip3.SetToolTip(frm2.textBox19, "定義する熱伝導材料NO");
		frm2.toolTip3.SetToolTip(frm2.textBox20, "材料NOのx方向熱伝導率（SI-W/(mK)");
		frm2.toolTip3.SetToolTip(frm2.textBox46, "材料NOのy方向熱伝導率（SI-W/(mK)");
		frm2.toolTip3.SetToolTip(frm2.button32, "熱伝導材料の定義実行．材料ﾘｽﾄﾊﾟﾈﾙにても定義可能．");
		frm2.toolTip3.SetToolTip(frm2.label73,  "現在の熱伝導材料定義数");
		frm2.toolTip3.SetToolTip(frm2.button35, "熱伝導材料を設定する要素のｶｰｿﾙ指定");
		frm2.toolTip3.SetToolTip(frm2.button34, "ｶｰｿﾙ選択された要素の熱伝導材料削除実行");
		frm2.toolTip3.SetToolTip(frm2.button33, "ｶｰｿﾙ選択された要素に熱伝導材料付与実行");
		frm2.toolTip3.SetToolTip(frm2.button40, "全要素の熱伝導材料設定削除実行");
		frm2.toolTip3.SetToolTip(frm2.button77, "全要素に熱伝導材料付与実行");

		// tabPage12 holds the boundary-condition page, and its caption pairs the prescribed nodal
		// value with the source term of the current physics, here temperature and heat generation.
		frm2.tabPage12.Text = "温度/発熱";
                                                  
		// Nodal prescribed-value group: label103 is its heading, label110 the value caption and
		// button65 deletes every nodal value. The three node-source controls that follow use the
		// same pattern for nodal heat generation.
		frm2.label103.Text = "■節点温度条件";
		frm2.label110.Text = "　　 温度";
		frm2.button65.Text = "全温度削除";
		frm2.label142.Text = "■節点発熱条件";
		frm2.label141.Text = "発熱";
		frm2.button79.Text = "全節点発熱削除";
                                                  
		// Only the colour of label111 is set, never its text. The heat branch uses Maroon and the
		// other four branches use DimGray, so label111 is visually emphasised only in heat
		// conduction mode.
		frm2.label111.ForeColor = Color.Maroon;
		// Element source group: label115 is the heading, label116 the value caption and button73
		// deletes the source from all elements.
		frm2.label115.Text = "■要素発熱条件";
		frm2.label116.Text = "発熱";
		frm2.button73.Text = "全要素発熱削除";
                                                  
		// label121 and label122 give a second caption pair for the element source, the name and
		// the quantity, and are renamed in step with label115 and label116.
		frm2.label121.Text = "要素発熱";
		frm2.label122.Text = "発熱量";

		// Tooltips for the nodal prescribed-value controls: delete all, value box (in K for this
		// branch), cursor pick, delete from picked nodes and set on picked nodes. hScrollBar1
		// picks the display colour for these values.
		frm2.toolTip3.SetToolTip(frm2.button65, "全節点温度条件の削除実行");
		frm2.toolTip3.SetToolTip(frm2.textBox38, "節点温度の値（SI-K)");
		frm2.toolTip3.SetToolTip(frm2.button64, "温度を設定する節点のｶｰｿﾙ指定");
		frm2.toolTip3.SetToolTip(frm2.button63, "ｶｰｿﾙ選択された節点の温度削除実行");
		frm2.toolTip3.SetToolTip(frm2.button62, "ｶｰｿﾙ選択された節点に温度設定実行");
		frm2.toolTip3.SetToolTip(frm2.hScrollBar1, "節点温度の表示色");
                                                  
		// Same five-button pattern for the nodal source, with textBox50 taking the value (W here)
		// and hScrollBar2 choosing its display colour.
		frm2.toolTip3.SetToolTip(frm2.button79, "全節点発熱条件の削除実行");
		frm2.toolTip3.SetToolTip(frm2.textBox50, "節点発熱の値（SI-W)");
		frm2.toolTip3.SetToolTip(frm2.button82, "発熱を設定する節点のｶｰｿﾙ指定");
		frm2.toolTip3.SetToolTip(frm2.button81, "ｶｰｿﾙ選択された節点の発熱削除実行");
		frm2.toolTip3.SetToolTip(frm2.button80, "ｶｰｿﾙ選択された節点に発熱設定実行");
		frm2.toolTip3.SetToolTip(frm2.hScrollBar2, "節点発熱の表示色");
		
		// Same pattern again for the element source. textBox42 is a per-volume value (W/m3 in this
		// branch) and hScrollBar4 chooses its colour.
		frm2.toolTip3.SetToolTip(frm2.button73, "全要素発熱条件の削除実行");
		frm2.toolTip3.SetToolTip(frm2.textBox42, "要素発熱の値（SI-W/m3)");
		frm2.toolTip3.SetToolTip(frm2.button71, "発熱を設定する要素のｶｰｿﾙ指定");
		frm2.toolTip3.SetToolTip(frm2.button70, "ｶｰｿﾙ選択された要素の発熱削除実行");
		frm2.toolTip3.SetToolTip(frm2.button69, "ｶｰｿﾙ選択された要素に発熱設定実行");
		frm2.toolTip3.SetToolTip(frm2.hScrollBar4, "要素発熱の表示色");

		// label57 heads the infinite-element settings, and its parenthesis names the first-order
		// element of the current physics.
		frm2.label57.Text = "■無限要素の設定(熱伝導1次要素)";

		// frm3 calculation panel: label3 is the heading and label30 a short name. The tooltips
		// cover button3 (run the calculation), button4 (stop it) and label28 (shown while it
		// runs).
		frm3.label3.Text = "■熱伝導計算";
		frm3.label30.Text = "熱伝導";
		frm3.toolTip2.SetToolTip(frm3.button3, "熱伝導計算の実行");
		frm3.toolTip2.SetToolTip(frm3.button4, "熱伝導計算の実行中止");
		frm3.toolTip2.SetToolTip(frm3.label28, "熱伝導計算中");

		// frm4 result selector has nine fixed slots: radioButton17 the primary scalar,
		// radioButton21 and radioButton34 the x and y gradient, radioButton25 the gradient
		// magnitude, radioButton18 and radioButton19 the x and y flux, radioButton20 the flux
		// magnitude, and radioButton32 and radioButton36 the gradient and flux vectors. Each
		// branch keeps this slot order and renames only the symbols, here T, T' and Q.
		frm4.radioButton17.Text = "T";
		frm4.radioButton21.Text = "T 'x";
		frm4.radioButton34.Text = "T 'y";
		frm4.radioButton25.Text = "|T '|";
		frm4.radioButton18.Text = "Qx";
		frm4.radioButton19.Text = "Qy";
		frm4.radioButton20.Text = "|Q|";
		frm4.radioButton32.Text = "T '";
		frm4.radioButton36.Text = "Q";
		// Tooltips repeat the slot meaning in words. In this branch they name temperature,
		// temperature gradient and heat flux, with the magnitude slots marked as absolute values.
		frm4.toolTip1.SetToolTip(frm4.radioButton17, "温度");
		frm4.toolTip1.SetToolTip(frm4.radioButton21, "温度勾配のx成分");
		frm4.toolTip1.SetToolTip(frm4.radioButton34, "温度勾配のy成分");
		frm4.toolTip1.SetToolTip(frm4.radioButton25, "温度勾配の大きさ（絶対値）");
		frm4.toolTip1.SetToolTip(frm4.radioButton18, "熱流束のx成分");
		frm4.toolTip1.SetToolTip(frm4.radioButton19, "熱流束のy成分");
		frm4.toolTip1.SetToolTip(frm4.radioButton20, "熱流束の大きさ（絶対値）");
		frm4.toolTip1.SetToolTip(frm4.radioButton32, "温度勾配ﾍﾞｸﾄﾙ");
		frm4.toolTip1.SetToolTip(frm4.radioButton36, "熱流束ﾍﾞｸﾄﾙ");

		// frm10 material list panel: tabPage2 names the material kind, button11 and button10
		// change the x and y value of the highlighted list entry, and radioButton3 sets the
		// element fill colour to this material kind.
		frm10.tabPage2.Text = "熱伝導材料";
		// Column header for the material list. Only the first two property symbols change between
		// branches; the NO, m and Cp columns read the same in all five.
		frm10.label3.Text = "  NO        kx          ky         m         Cp";
		frm10.button11.Text = "kx変更";
		frm10.button10.Text = "ky変更";
		frm10.radioButton3.Text = "熱伝導";
		frm10.toolTip2.SetToolTip(frm10.textBox6, "x方向熱伝導率");
		frm10.toolTip2.SetToolTip(frm10.textBox7, "y方向熱伝導率");
		frm10.toolTip2.SetToolTip(frm10.button11, "ﾘｽﾄ選択された（ﾊｲﾗｲﾄ）材料のx方向熱伝導率の変更");
		frm10.toolTip2.SetToolTip(frm10.button10, "ﾘｽﾄ選択された（ﾊｲﾗｲﾄ）材料のy方向熱伝導率の変更");
		frm10.toolTip2.SetToolTip(frm10.radioButton3, "要素塗りつぶし色を[熱伝導材料]色に設定");

		// frm7 element and node list: radioButton3 and radioButton6 choose material-assigned and
		// source-assigned elements, and radioButton12 and radioButton13 choose nodes with a
		// prescribed value or a source.
		frm7.radioButton3.Text = "熱伝導材料";
		frm7.radioButton6.Text = "要素発熱";
		// The element list header is rewritten only when iElemList is 3 (material columns kx, ky,
		// m, Cp) or 6 (source value and colour). For any other value label1 keeps its current
		// text, so the header matches iElemList as it stands at call time.
		if (iElemList == 3) {
		    frm7.label1.Text = "要素NO 材料NO    kx         ky         m          Cp";
		}
		if (iElemList == 6) {
		    frm7.label1.Text = "要素NO     発熱     ｶﾗｰ";
		}
		frm7.radioButton12.Text = "節点温度";
		frm7.radioButton13.Text = "節点発熱";
		// Likewise, the node list header is rewritten only when iNodeList is 5 (prescribed
		// temperature) or 6 (heat generation), and is otherwise left as it is.
		if (iNodeList == 5) {
		    frm7.label2.Text = "節点NO     温度     ｶﾗｰ";
		}
		if (iNodeList == 6) {
		    frm7.label2.Text = "節点NO     発熱     ｶﾗｰ";
		}
		// Tooltips for the four list selectors, describing elements with material or generation
		// and nodes with temperature or generation conditions.
		frm7.toolTip1.SetToolTip(frm7.radioButton3, "熱伝導材料付与要素");
		frm7.toolTip1.SetToolTip(frm7.radioButton6, "発熱付与要素");
		frm7.toolTip1.SetToolTip(frm7.radioButton12, "温度条件を付与した節点");
		frm7.toolTip1.SetToolTip(frm7.radioButton13, "発熱条件を付与した節点");

		// Short frm3 captions for the prescribed value and the source. They are separate from the
		// heading label3 set above.
		frm3.label85.Text = "温度";
		frm3.label70.Text = "発熱";

		// frm15 time-variation panel: groupBox3 holds settings for the prescribed value and
		// groupBox5 for the source. label32 is its heading and label60 marks the value used from
		// the displayed result.
		frm15.groupBox3.Text = "温度T";
		frm15.groupBox5.Text = "発熱Q";
		frm15.label32.Text = "■熱伝導";
		frm15.label60.Text = "(結果表示温度)";
		// label51 gets only a colour, with the same rule as label111: Maroon for heat conduction
		// and DimGray for every other branch.
		frm15.label51.ForeColor = Color.Maroon;
		// Within groupBox3, radioButton7 switches the load factor off so the set values are used,
		// radioButton8 varies the value as a rectangular wave, radioButton9 varies it as a sine
		// wave, and textBox21 holds the shift value.
		frm15.toolTip2.SetToolTip(frm15.radioButton7, "温度荷重係数のOFF（設定値を使用）");
		frm15.toolTip2.SetToolTip(frm15.radioButton8, "温度を矩形波状に変化");
		frm15.toolTip2.SetToolTip(frm15.radioButton9, "温度をｻｲﾝ波状に変化");
		frm15.toolTip2.SetToolTip(frm15.textBox21, "温度のｼﾌﾄ値");

		// The source group mirrors that layout in reverse control order: radioButton12 is off,
		// radioButton11 rectangular wave, radioButton10 sine wave and textBox35 the shift.
		frm15.toolTip2.SetToolTip(frm15.radioButton12, "発熱荷重係数のOFF（設定値を使用）");
		frm15.toolTip2.SetToolTip(frm15.radioButton11, "発熱を矩形波状に変化");
		frm15.toolTip2.SetToolTip(frm15.radioButton10, "発熱をｻｲﾝ波状に変化");
		frm15.toolTip2.SetToolTip(frm15.textBox35, "発熱のｼﾌﾄ値");

		// This tooltip states that the result now plotted becomes the initial value T0 of the next
		// calculation. Every branch keeps the symbol T0 and swaps only the quantity name.
		frm15.toolTip1.SetToolTip(frm15.label60, "現在ﾌﾟﾛｯﾄしている計算結果が、次の計算にて、初期温度T0として使用されます");

		// label159 names the physics group on the frm2 read-in page, and its tooltip says it
		// covers the properties and boundary conditions that the calculation needs.
		frm2.label159.Text = "熱伝導";
		
		// Read-in selectors for nodal value, nodal source and element source. radioButton33
		// (material properties) gets only a tooltip here; its Text is not set in any branch.
		frm2.radioButton35.Text = "節点温度";
		frm2.radioButton36.Text = "節点発熱";
		frm2.radioButton39.Text = "要素発熱";
		
		frm2.toolTip3.SetToolTip(frm2.radioButton33, "熱伝導材料物性値の読込み");
		frm2.toolTip3.SetToolTip(frm2.radioButton35, "節点温度条件の読込み");
		frm2.toolTip3.SetToolTip(frm2.radioButton36, "節点発熱条件の読込み");
		frm2.toolTip3.SetToolTip(frm2.radioButton39, "要素発熱条件の読込み");
		
		frm2.toolTip3.SetToolTip(frm2.label159, "熱伝導計算に必要な物性値、境界条件");
		
		// frm3 checkBox11 and checkBox24 to checkBox26 follow the first four frm4 slots (scalar, x
		// and y gradient, gradient magnitude). No flux entries exist in this group.
		frm3.checkBox11.Text = "T";
		frm3.checkBox24.Text = "T 'x";
		frm3.checkBox25.Text = "T 'y";
		frm3.checkBox26.Text = "|T '|";
		frm3.toolTip2.SetToolTip(frm3.checkBox11, "温度");
		frm3.toolTip2.SetToolTip(frm3.checkBox24, "温度勾配x成分");
		frm3.toolTip2.SetToolTip(frm3.checkBox25, "温度勾配y成分");
		frm3.toolTip2.SetToolTip(frm3.checkBox26, "温度勾配の大きさ（絶対値）");
		
		// First frm6 display group: checkBox15, checkBox16 and checkBox17 show nodal value, nodal
		// source and element source. checkBox60, checkBox62 and checkBox66 show the same
		// quantities as numbers, and checkBox24 shows the material.
		frm6.checkBox15.Text = "節点温度";
		frm6.checkBox60.Text = "温度";
		frm6.checkBox16.Text = "節点発熱";
		frm6.checkBox62.Text = "節点発熱";
		frm6.checkBox17.Text = "要素発熱";
		frm6.checkBox66.Text = "要素発熱";
		frm6.checkBox24.Text = "熱伝導材料";
		frm6.toolTip1.SetToolTip(frm6.checkBox15, "節点温度を表示");
		frm6.toolTip1.SetToolTip(frm6.checkBox60, "温度を数値で表示");
		frm6.toolTip1.SetToolTip(frm6.checkBox16, "節点発熱を表示");
		frm6.toolTip1.SetToolTip(frm6.checkBox62, "節点発熱を数値で表示");
		frm6.toolTip1.SetToolTip(frm6.checkBox17, "要素発熱を表示");
		frm6.toolTip1.SetToolTip(frm6.checkBox66, "要素発熱を数値で表示");
		frm6.toolTip1.SetToolTip(frm6.checkBox24, "熱伝導材料を表示");
		// checkBox38 gets only a tooltip, asking to show the material number; its caption is not
		// renamed in any branch.
		frm6.toolTip1.SetToolTip(frm6.checkBox38, "熱伝導材料NOを表示");
		
		// Second frm6 display group receives the same captions and tooltips as the first:
		// checkBox20, checkBox19 and checkBox18 with numeric twins checkBox61, checkBox63 and
		// checkBox67. checkBox27 is the material and checkBox41 the material number.
		frm6.checkBox20.Text = "節点温度";
		frm6.checkBox61.Text = "温度";
		frm6.checkBox19.Text = "節点発熱";
		frm6.checkBox63.Text = "節点発熱";
		frm6.checkBox18.Text = "要素発熱";
		frm6.checkBox67.Text = "要素発熱";
		frm6.checkBox27.Text = "熱伝導材料";
		frm6.toolTip1.SetToolTip(frm6.checkBox20, "節点温度を表示");
		frm6.toolTip1.SetToolTip(frm6.checkBox61, "温度を数値で表示");
		frm6.toolTip1.SetToolTip(frm6.checkBox19, "節点発熱を表示");
		frm6.toolTip1.SetToolTip(frm6.checkBox63, "節点発熱を数値で表示");
		frm6.toolTip1.SetToolTip(frm6.checkBox18, "要素発熱を表示");
		frm6.toolTip1.SetToolTip(frm6.checkBox67, "要素発熱を数値で表示");
		frm6.toolTip1.SetToolTip(frm6.checkBox27, "熱伝導材料を表示");
		frm6.toolTip1.SetToolTip(frm6.checkBox41, "熱伝導材料NOを表示");

		// frm19 toolbar: button7 caption pairs the prescribed value and the source. The button5
		// and button9 tooltips list mechanical, current-physics and piezo properties and
		// calculations, so only the middle term changes across branches.
		frm19.button7.Text = "温度/発熱";
		frm19.toolTip1.SetToolTip(frm19.button5, "ﾒｶﾆｶﾙ物性値、熱伝導物性値、ﾋﾟｴｿﾞ物性値");
		frm19.toolTip1.SetToolTip(frm19.button7, "節点温度条件、節点発熱条件、ｴｯｼﾞ熱伝達条件、要素発熱条件");
		frm19.toolTip1.SetToolTip(frm19.button9, "変形計算、熱伝導計算、ﾋﾟｴｿﾞ連成計算");

		// frm17 radioButton2 selects this physics as the calculation to run, and its caption is
		// the bare physics name.
		frm17.radioButton2.Text = "熱伝導";
		frm17.toolTip2.SetToolTip(frm17.radioButton2, "熱伝導計算の実行");

       	}else if (iYougo == 1) {
//'..... 電場

		frm2.label68.Text = "■電場物性値";
		// Electric field vocabulary: the x and y coefficients become permittivity εx and εy.
		// Unlike the heat branch, the tooltips below carry no units.
		frm2.label69.Text = "　　　誘電率εx";
		frm2.label134.Text = "　　　誘電率εy";

		// Same material-definition tooltips as in the heat branch, with the noun changed to
		// electric-field material.
		frm2.toolTip3.SetToolTip(frm2.button92, "材料NOの電場物性値を表示．材料ﾘｽﾄﾊﾟﾈﾙにてﾘｽﾄ選択を行うことでも表示可能．");
		frm2.toolTip3.SetToolTip(frm2.textBox19, "定義する電場材料NO");
		frm2.toolTip3.SetToolTip(frm2.textBox20, "材料NOのx方向誘電率");
		frm2.toolTip3.SetToolTip(frm2.textBox46, "材料NOのy方向誘電率");
		frm2.toolTip3.SetToolTip(frm2.button32, "電場材料の定義実行．材料ﾘｽﾄﾊﾟﾈﾙにても定義可能．");
		frm2.toolTip3.SetToolTip(frm2.label73,  "現在の電場材料定義数");
		frm2.toolTip3.SetToolTip(frm2.button35, "電場材料を設定する要素のｶｰｿﾙ指定");
		frm2.toolTip3.SetToolTip(frm2.button34, "ｶｰｿﾙ選択された要素の電場材料削除実行");
		frm2.toolTip3.SetToolTip(frm2.button33, "ｶｰｿﾙ選択された要素に電場材料付与実行");
		frm2.toolTip3.SetToolTip(frm2.button40, "全要素の電場材料設定削除実行");
		frm2.toolTip3.SetToolTip(frm2.button77, "全要素に電場材料付与実行");

		// The boundary page pairs potential (prescribed value) with charge (source) in this mode.
		frm2.tabPage12.Text = "電位/電荷";
		
		frm2.label103.Text = "■節点電位条件";
		frm2.label110.Text = "　　 電位";
		frm2.button65.Text = "全電位削除";
		frm2.label142.Text = "■節点電荷条件";
		frm2.label141.Text = "電荷";
		frm2.button79.Text = "全節点電荷削除";
		
		// DimGray for label111 here, as in every branch other than heat conduction.
		frm2.label111.ForeColor = Color.DimGray;
		frm2.label115.Text = "■要素電荷条件";
		frm2.label116.Text = "電荷";
		frm2.button73.Text = "全要素電荷削除";
		
		frm2.label121.Text = "要素電荷";
		frm2.label122.Text = "電荷量";

		// Nodal potential tooltips: the same five-button pattern as temperature, with hScrollBar1
		// choosing the potential colour.
		frm2.toolTip3.SetToolTip(frm2.button65, "全節点電位条件の削除実行");
		frm2.toolTip3.SetToolTip(frm2.textBox38, "節点電位の値");
		frm2.toolTip3.SetToolTip(frm2.button64, "電位を設定する節点のｶｰｿﾙ指定");
		frm2.toolTip3.SetToolTip(frm2.button63, "ｶｰｿﾙ選択された節点の電位削除実行");
		frm2.toolTip3.SetToolTip(frm2.button62, "ｶｰｿﾙ選択された節点に電位設定実行");
		frm2.toolTip3.SetToolTip(frm2.hScrollBar1, "節点電位の表示色");
		
		// Nodal charge and, further down, element charge take the source slots. The same textBox50
		// and textBox42 hold their values.
		frm2.toolTip3.SetToolTip(frm2.button79, "全節点電荷条件の削除実行");
		frm2.toolTip3.SetToolTip(frm2.textBox50, "節点電荷の値");
		frm2.toolTip3.SetToolTip(frm2.button82, "電荷を設定する節点のｶｰｿﾙ指定");
		frm2.toolTip3.SetToolTip(frm2.button81, "ｶｰｿﾙ選択された節点の電荷削除実行");
		frm2.toolTip3.SetToolTip(frm2.button80, "ｶｰｿﾙ選択された節点に電荷設定実行");
		frm2.toolTip3.SetToolTip(frm2.hScrollBar2, "節点電荷の表示色");
		
		frm2.toolTip3.SetToolTip(frm2.button73, "全要素電荷条件の削除実行");
		frm2.toolTip3.SetToolTip(frm2.textBox42, "要素電荷の値");
		frm2.toolTip3.SetToolTip(frm2.button71, "電荷を設定する要素のｶｰｿﾙ指定");
		frm2.toolTip3.SetToolTip(frm2.button70, "ｶｰｿﾙ選択された要素の電荷削除実行");
		frm2.toolTip3.SetToolTip(frm2.button69, "ｶｰｿﾙ選択された要素に電荷設定実行");
		frm2.toolTip3.SetToolTip(frm2.hScrollBar4, "要素電荷の表示色");

		// The infinite-element heading names the first-order electric-field element.
		frm2.label57.Text = "■無限要素の設定(電場1次要素)";

		// The run, stop and running-indicator tooltips on frm3 are reworded for the electric field
		// calculation.
		frm3.label3.Text = "■電場計算";
		frm3.label30.Text = "電場";
		frm3.toolTip2.SetToolTip(frm3.button3, "電場計算の実行");
		frm3.toolTip2.SetToolTip(frm3.button4, "電場計算の実行中止");
		frm3.toolTip2.SetToolTip(frm3.label28, "電場計算中");

		// The nine result slots become V, Ex, Ey, |E|, Dx, Dy, |D|, E and D. The gradient slots
		// show the electric field E and the flux slots show the flux density D.
		frm4.radioButton17.Text = "V";
		frm4.radioButton21.Text = "Ex";
		frm4.radioButton34.Text = "Ey";
		frm4.radioButton25.Text = "|E|";
		frm4.radioButton18.Text = "Dx";
		frm4.radioButton19.Text = "Dy";
		frm4.radioButton20.Text = "|D|";
		frm4.radioButton32.Text = "E";
		frm4.radioButton36.Text = "D";
		// Tooltips spell out potential, electric-field components and magnitude, and electric flux
		// density components and magnitude.
		frm4.toolTip1.SetToolTip(frm4.radioButton17, "電位");
		frm4.toolTip1.SetToolTip(frm4.radioButton21, "電界のx成分");
		frm4.toolTip1.SetToolTip(frm4.radioButton34, "電界のy成分");
		frm4.toolTip1.SetToolTip(frm4.radioButton25, "電界の大きさ（絶対値）");
		frm4.toolTip1.SetToolTip(frm4.radioButton18, "電束密度のx成分");
		frm4.toolTip1.SetToolTip(frm4.radioButton19, "電束密度のy成分");
		frm4.toolTip1.SetToolTip(frm4.radioButton20, "電束密度の大きさ（絶対値）");
		frm4.toolTip1.SetToolTip(frm4.radioButton32, "電界ﾍﾞｸﾄﾙ");
		frm4.toolTip1.SetToolTip(frm4.radioButton36, "電束密度ﾍﾞｸﾄﾙ");

		// Material list captions use ε for the two directional values. The m and Cp columns in the
		// header stay unchanged.
		frm10.tabPage2.Text = "電場材料";
		frm10.label3.Text = "  NO       εx         εy         m         Cp";
		frm10.button11.Text = "εx変更";
		frm10.button10.Text = "εy変更";
		frm10.radioButton3.Text = "電場";
		frm10.toolTip2.SetToolTip(frm10.textBox6, "x方向誘電率");
		frm10.toolTip2.SetToolTip(frm10.textBox7, "y方向誘電率");
		frm10.toolTip2.SetToolTip(frm10.button11, "ﾘｽﾄ選択された（ﾊｲﾗｲﾄ）材料のx方向誘電率の変更");
		frm10.toolTip2.SetToolTip(frm10.button10, "ﾘｽﾄ選択された（ﾊｲﾗｲﾄ）材料のy方向誘電率の変更");
		frm10.toolTip2.SetToolTip(frm10.radioButton3, "要素塗りつぶし色を[電場材料]色に設定");

		frm7.radioButton3.Text = "電場材料";
		frm7.radioButton6.Text = "要素電荷";
		// The iElemList and iNodeList checks repeat the heat branch exactly, now with ε columns
		// and with charge or potential in the value column.
		if (iElemList == 3) {
		    frm7.label1.Text = "要素NO 材料NO   εx        εy         m          Cp";
		}
		if (iElemList == 6) {
		    frm7.label1.Text = "要素NO     電荷     ｶﾗｰ";
		}
		frm7.radioButton12.Text = "節点電位";
		frm7.radioButton13.Text = "節点電荷";
		if (iNodeList == 5) {
		    frm7.label2.Text = "節点NO     電位     ｶﾗｰ";
		}
		if (iNodeList == 6) {
		    frm7.label2.Text = "節点NO     電荷     ｶﾗｰ";
		}
		frm7.toolTip1.SetToolTip(frm7.radioButton3, "電場材料付与要素");
		frm7.toolTip1.SetToolTip(frm7.radioButton6, "電荷付与要素");
		frm7.toolTip1.SetToolTip(frm7.radioButton12, "電位条件を付与した節点");
		frm7.toolTip1.SetToolTip(frm7.radioButton13, "電荷条件を付与した節点");

		// Short frm3 captions for potential and charge.
		frm3.label85.Text = "電位";
		frm3.label70.Text = "電荷";

		// The group captions keep the letters T and Q in parentheses. This ties potential and
		// charge to the same value and source settings that temperature and heat generation use.
		frm15.groupBox3.Text = "電位(T)";
		frm15.groupBox5.Text = "電荷(Q)";
		frm15.label32.Text = "■電場";
		frm15.label60.Text = "(結果表示電位)";
		frm15.label51.ForeColor = Color.DimGray;
		frm15.toolTip2.SetToolTip(frm15.radioButton7, "電位荷重係数のOFF（設定値を使用）");
		frm15.toolTip2.SetToolTip(frm15.radioButton8, "電位を矩形波状に変化");
		frm15.toolTip2.SetToolTip(frm15.radioButton9, "電位をｻｲﾝ波状に変化");
		frm15.toolTip2.SetToolTip(frm15.textBox21, "電位のｼﾌﾄ値");

		frm15.toolTip2.SetToolTip(frm15.radioButton12, "電荷荷重係数のOFF（設定値を使用）");
		frm15.toolTip2.SetToolTip(frm15.radioButton11, "電荷を矩形波状に変化");
		frm15.toolTip2.SetToolTip(frm15.radioButton10, "電荷をｻｲﾝ波状に変化");
		frm15.toolTip2.SetToolTip(frm15.textBox35, "電荷のｼﾌﾄ値");

		// Initial-value tooltip: the plotted potential becomes T0 of the next calculation.
		frm15.toolTip1.SetToolTip(frm15.label60, "現在ﾌﾟﾛｯﾄしている計算結果が、次の計算にて、初期電位T0として使用されます");

		frm2.label159.Text = "電場";

		// Read-in selectors renamed for nodal potential, nodal charge and element charge.
		frm2.radioButton35.Text = "節点電位";
		frm2.radioButton36.Text = "節点電荷";
		frm2.radioButton39.Text = "要素電荷";
		
		frm2.toolTip3.SetToolTip(frm2.radioButton33, "電場材料物性値の読込み");
		frm2.toolTip3.SetToolTip(frm2.radioButton35, "節点電位条件の読込み");
		frm2.toolTip3.SetToolTip(frm2.radioButton36, "節点電荷条件の読込み");
		frm2.toolTip3.SetToolTip(frm2.radioButton39, "要素電荷条件の読込み");
		
		frm2.toolTip3.SetToolTip(frm2.label159, "電場計算に必要な物性値、境界条件");

		// frm3 checkboxes show V, Ex, Ey and |E|, matching the first four result slots of this
		// branch.
		frm3.checkBox11.Text = "V";
		frm3.checkBox24.Text = "Ex";
		frm3.checkBox25.Text = "Ey";
		frm3.checkBox26.Text = "|E|";
		frm3.toolTip2.SetToolTip(frm3.checkBox11, "電位");
		frm3.toolTip2.SetToolTip(frm3.checkBox24, "電界x成分");
		frm3.toolTip2.SetToolTip(frm3.checkBox25, "電界y成分");
		frm3.toolTip2.SetToolTip(frm3.checkBox26, "電界の大きさ（絶対値）");
		
		// Both frm6 display groups are renamed identically, once for each group of checkboxes.
		frm6.checkBox15.Text = "節点電位";
		frm6.checkBox60.Text = "電位";
		frm6.checkBox16.Text = "節点電荷";
		frm6.checkBox62.Text = "節点電荷";
		frm6.checkBox17.Text = "要素電荷";
		frm6.checkBox66.Text = "要素電荷";
		frm6.checkBox24.Text = "電場材料";
		frm6.toolTip1.SetToolTip(frm6.checkBox15, "節点電位を表示");
		frm6.toolTip1.SetToolTip(frm6.checkBox60, "電位を数値で表示");
		frm6.toolTip1.SetToolTip(frm6.checkBox16, "節点電荷を表示");
		frm6.toolTip1.SetToolTip(frm6.checkBox62, "節点電荷を数値で表示");
		frm6.toolTip1.SetToolTip(frm6.checkBox17, "要素電荷を表示");
		frm6.toolTip1.SetToolTip(frm6.checkBox66, "要素電荷を数値で表示");
		frm6.toolTip1.SetToolTip(frm6.checkBox24, "電場材料を表示");
		frm6.toolTip1.SetToolTip(frm6.checkBox38, "電場材料NOを表示");
		
		frm6.checkBox20.Text = "節点電位";
		frm6.checkBox61.Text = "電位";
		frm6.checkBox19.Text = "節点電荷";
		frm6.checkBox63.Text = "節点電荷";
		frm6.checkBox18.Text = "要素電荷";
		frm6.checkBox67.Text = "要素電荷";
		frm6.checkBox27.Text = "電場材料";
		frm6.toolTip1.SetToolTip(frm6.checkBox20, "節点電位を表示");
		frm6.toolTip1.SetToolTip(frm6.checkBox61, "電位を数値で表示");
		frm6.toolTip1.SetToolTip(frm6.checkBox19, "節点電荷を表示");
		frm6.toolTip1.SetToolTip(frm6.checkBox63, "節点電荷を数値で表示");
		frm6.toolTip1.SetToolTip(frm6.checkBox18, "要素電荷を表示");
		frm6.toolTip1.SetToolTip(frm6.checkBox67, "要素電荷を数値で表示");
		frm6.toolTip1.SetToolTip(frm6.checkBox27, "電場材料を表示");
		frm6.toolTip1.SetToolTip(frm6.checkBox41, "電場材料NOを表示");

		// The toolbar caption and tooltips name potential and charge and list electric field
		// calculation as the middle item.
		frm19.button7.Text = "電位/電荷";
		frm19.toolTip1.SetToolTip(frm19.button5, "ﾒｶﾆｶﾙ物性値、電場物性値、ﾋﾟｴｿﾞ物性値");
		frm19.toolTip1.SetToolTip(frm19.button7, "節点電位条件、節点電荷条件、ｴｯｼﾞ熱伝達条件、要素電荷条件");
		frm19.toolTip1.SetToolTip(frm19.button9, "変形計算、電場計算、ﾋﾟｴｿﾞ連成計算");

		// frm17 selector caption and tooltip for running the electric field calculation.
		frm17.radioButton2.Text = "電場";
		frm17.toolTip2.SetToolTip(frm17.radioButton2, "電場計算の実行");


       	}else if (iYougo == 2) {

//'////// 拡散

		frm2.label68.Text = "■拡散物性値";
		// Diffusion vocabulary: the directional coefficients become diffusion coefficients Dx and
		// Dy, with the same indent as the other branches.
		frm2.label69.Text = "　  拡散係数Dx";
		frm2.label134.Text = "　  拡散係数Dy";

		frm2.toolTip3.SetToolTip(frm2.button92, "材料NOの拡散物性値を表示．材料ﾘｽﾄﾊﾟﾈﾙにてﾘｽﾄ選択を行うことでも表示可能．");
		frm2.toolTip3.SetToolTip(frm2.textBox19, "定義する拡散材料NO");
		frm2.toolTip3.SetToolTip(frm2.textBox20, "材料NOのx方向拡散係数");
		frm2.toolTip3.SetToolTip(frm2.textBox46, "材料NOのy方向拡散係数");
		frm2.toolTip3.SetToolTip(frm2.button32, "拡散材料の定義実行．材料ﾘｽﾄﾊﾟﾈﾙにても定義可能．");
		frm2.toolTip3.SetToolTip(frm2.label73,  "現在の拡散材料定義数");
		frm2.toolTip3.SetToolTip(frm2.button35, "拡散材料を設定する要素のｶｰｿﾙ指定");
		frm2.toolTip3.SetToolTip(frm2.button34, "ｶｰｿﾙ選択された要素の拡散材料削除実行");
		frm2.toolTip3.SetToolTip(frm2.button33, "ｶｰｿﾙ選択された要素に拡散材料付与実行");
		frm2.toolTip3.SetToolTip(frm2.button40, "全要素の拡散材料設定削除実行");
		frm2.toolTip3.SetToolTip(frm2.button77, "全要素に拡散材料付与実行");

		// The boundary page pairs concentration (prescribed value) with generation (source).
		frm2.tabPage12.Text = "濃度/生成";

		frm2.label103.Text = "■節点濃度条件";
		frm2.label110.Text = "　　 濃度";
		frm2.button65.Text = "全濃度削除";

		// Here the label111 colour is set before label142 rather than after it. The two are
		// independent properties, so this order gives the same result as the other branches.
		frm2.label111.ForeColor = Color.DimGray;
		frm2.label142.Text = "■節点生成条件";
		frm2.label141.Text = "生成";
		frm2.button79.Text = "全節点生成削除";

		frm2.label115.Text = "■要素生成条件";
		frm2.label116.Text = "生成";
		frm2.button73.Text = "全要素生成削除";

		frm2.label121.Text = "要素生成";
		frm2.label122.Text = "生成量";

		// Concentration and generation tooltips follow the same five-button pattern and colour
		// scroll bars as the other branches.
		frm2.toolTip3.SetToolTip(frm2.button65, "全節点濃度条件の削除実行");
		frm2.toolTip3.SetToolTip(frm2.textBox38, "節点濃度の値");
		frm2.toolTip3.SetToolTip(frm2.button64, "濃度を設定する節点のｶｰｿﾙ指定");
		frm2.toolTip3.SetToolTip(frm2.button63, "ｶｰｿﾙ選択された節点の濃度削除実行");
		frm2.toolTip3.SetToolTip(frm2.button62, "ｶｰｿﾙ選択された節点に濃度設定実行");
		frm2.toolTip3.SetToolTip(frm2.hScrollBar1, "節点濃度の表示色");
		
		frm2.toolTip3.SetToolTip(frm2.button79, "全節点生成条件の削除実行");
		frm2.toolTip3.SetToolTip(frm2.textBox50, "節点生成の値");
		frm2.toolTip3.SetToolTip(frm2.button82, "生成を設定する節点のｶｰｿﾙ指定");
		frm2.toolTip3.SetToolTip(frm2.button81, "ｶｰｿﾙ選択された節点の生成削除実行");
		frm2.toolTip3.SetToolTip(frm2.button80, "ｶｰｿﾙ選択された節点に生成設定実行");
		frm2.toolTip3.SetToolTip(frm2.hScrollBar2, "節点生成の表示色");
		
		frm2.toolTip3.SetToolTip(frm2.button73, "全要素生成条件の削除実行");
		frm2.toolTip3.SetToolTip(frm2.textBox42, "要素生成の値");
		frm2.toolTip3.SetToolTip(frm2.button71, "生成を設定する要素のｶｰｿﾙ指定");
		frm2.toolTip3.SetToolTip(frm2.button70, "ｶｰｿﾙ選択された要素の生成削除実行");
		frm2.toolTip3.SetToolTip(frm2.button69, "ｶｰｿﾙ選択された要素に生成設定実行");
		frm2.toolTip3.SetToolTip(frm2.hScrollBar4, "要素生成の表示色");

		// The infinite-element heading names the first-order diffusion element.
		frm2.label57.Text = "■無限要素の設定(拡散1次要素)";

		frm3.label3.Text = "■拡散計算";
		frm3.label30.Text = "拡散";
		frm3.toolTip2.SetToolTip(frm3.button3, "拡散計算の実行");
		frm3.toolTip2.SetToolTip(frm3.button4, "拡散計算の実行中止");
		frm3.toolTip2.SetToolTip(frm3.label28, "拡散計算中");

		// The result slots become W, its x and y gradient, |W'|, flux Jx, Jy, |J|, and the
		// gradient and flux vectors.
		frm4.radioButton17.Text = "W";
		frm4.radioButton21.Text = "W 'x";
		frm4.radioButton34.Text = "W 'y";
		frm4.radioButton25.Text = "|W '|";
		frm4.radioButton18.Text = "Jx";
		frm4.radioButton19.Text = "Jy";
		frm4.radioButton20.Text = "|J|";
		frm4.radioButton32.Text = "W '";
		frm4.radioButton36.Text = "J";
		frm4.toolTip1.SetToolTip(frm4.radioButton17, "濃度");
		frm4.toolTip1.SetToolTip(frm4.radioButton21, "濃度勾配のx成分");
		frm4.toolTip1.SetToolTip(frm4.radioButton34, "濃度勾配のy成分");
		frm4.toolTip1.SetToolTip(frm4.radioButton25, "濃度勾配の大きさ（絶対値）");
		frm4.toolTip1.SetToolTip(frm4.radioButton18, "ﾌﾗｯｸｽのx成分");
		frm4.toolTip1.SetToolTip(frm4.radioButton19, "ﾌﾗｯｸｽのy成分");
		frm4.toolTip1.SetToolTip(frm4.radioButton20, "ﾌﾗｯｸｽの大きさ（絶対値）");
		frm4.toolTip1.SetToolTip(frm4.radioButton32, "濃度勾配ﾍﾞｸﾄﾙ");
		frm4.toolTip1.SetToolTip(frm4.radioButton36, "ﾌﾗｯｸｽﾍﾞｸﾄﾙ");

		// Material list captions use Dx and Dy. The m and Cp columns are unchanged.
		frm10.tabPage2.Text = "拡散材料";
		frm10.label3.Text = "  NO        Dx          Dy         m         Cp";
		frm10.button11.Text = "Dx変更";
		frm10.button10.Text = "Dy変更";
		frm10.radioButton3.Text = "拡散";
		frm10.toolTip2.SetToolTip(frm10.textBox6, "x方向拡散係数");
		frm10.toolTip2.SetToolTip(frm10.textBox7, "y方向拡散係数");
		frm10.toolTip2.SetToolTip(frm10.button11, "ﾘｽﾄ選択された（ﾊｲﾗｲﾄ）材料のx方向拡散係数の変更");
		frm10.toolTip2.SetToolTip(frm10.button10, "ﾘｽﾄ選択された（ﾊｲﾗｲﾄ）材料のy方向拡散係数の変更");
		frm10.toolTip2.SetToolTip(frm10.radioButton3, "要素塗りつぶし色を[拡散材料]色に設定");

		frm7.radioButton3.Text = "拡散材料";
		frm7.radioButton6.Text = "要素生成";
		// The list headers switch to D columns for iElemList 3, generation for 6, concentration
		// for iNodeList 5 and generation for 6.
		if (iElemList == 3) {
		    frm7.label1.Text = "要素NO 材料NO    Dx         Dy         m          Cp";
		}
		if (iElemList == 6) {
		    frm7.label1.Text = "要素NO     生成     ｶﾗｰ";
		}
		frm7.radioButton12.Text = "節点濃度";
		frm7.radioButton13.Text = "節点生成";
		if (iNodeList == 5) {
		    frm7.label2.Text = "節点NO     濃度     ｶﾗｰ";
		}
		if (iNodeList == 6) {
		    frm7.label2.Text = "節点NO     生成     ｶﾗｰ";
		}
		frm7.toolTip1.SetToolTip(frm7.radioButton3, "拡散材料付与要素");
		frm7.toolTip1.SetToolTip(frm7.radioButton6, "生成付与要素");
		frm7.toolTip1.SetToolTip(frm7.radioButton12, "濃度条件を付与した節点");
		frm7.toolTip1.SetToolTip(frm7.radioButton13, "生成条件を付与した節点");

		frm3.label85.Text = "濃度";
		frm3.label70.Text = "生成";

		// Concentration and generation sit in the T and Q slots of the time-variation panel.
		frm15.groupBox3.Text = "濃度(T)";
		frm15.groupBox5.Text = "生成(Q)";
		frm15.label32.Text = "■拡散";
		frm15.label60.Text = "(結果表示濃度)";
		frm15.label51.ForeColor = Color.DimGray;
		frm15.toolTip2.SetToolTip(frm15.radioButton7, "濃度荷重係数のOFF（設定値を使用）");
		frm15.toolTip2.SetToolTip(frm15.radioButton8, "濃度を矩形波状に変化");
		frm15.toolTip2.SetToolTip(frm15.radioButton9, "濃度をｻｲﾝ波状に変化");
		frm15.toolTip2.SetToolTip(frm15.textBox21, "濃度のｼﾌﾄ値");

		frm15.toolTip2.SetToolTip(frm15.radioButton12, "生成荷重係数のOFF（設定値を使用）");
		frm15.toolTip2.SetToolTip(frm15.radioButton11, "生成を矩形波状に変化");
		frm15.toolTip2.SetToolTip(frm15.radioButton10, "生成をｻｲﾝ波状に変化");
		frm15.toolTip2.SetToolTip(frm15.textBox35, "生成のｼﾌﾄ値");

		// The plotted concentration becomes the initial value T0 of the next calculation.
		frm15.toolTip1.SetToolTip(frm15.label60, "現在ﾌﾟﾛｯﾄしている計算結果が、次の計算にて、初期濃度T0として使用されます");

		frm2.label159.Text = "拡散";

		frm2.radioButton35.Text = "節点濃度";
		frm2.radioButton36.Text = "節点生成";
		frm2.radioButton39.Text = "要素生成";
		
		frm2.toolTip3.SetToolTip(frm2.radioButton33, "拡散材料物性値の読込み");
		frm2.toolTip3.SetToolTip(frm2.radioButton35, "節点濃度条件の読込み");
		frm2.toolTip3.SetToolTip(frm2.radioButton36, "節点生成条件の読込み");
		frm2.toolTip3.SetToolTip(frm2.radioButton39, "要素生成条件の読込み");
		
		frm2.toolTip3.SetToolTip(frm2.label159, "拡散計算に必要な物性値、境界条件");

		// frm3 checkboxes show W and its gradient components and magnitude.
		frm3.checkBox11.Text = "W";
		frm3.checkBox24.Text = "W 'x";
		frm3.checkBox25.Text = "W 'y";
		frm3.checkBox26.Text = "|W '|";
		frm3.toolTip2.SetToolTip(frm3.checkBox11, "濃度");
		frm3.toolTip2.SetToolTip(frm3.checkBox24, "濃度勾配x成分");
		frm3.toolTip2.SetToolTip(frm3.checkBox25, "濃度勾配y成分");
		frm3.toolTip2.SetToolTip(frm3.checkBox26, "濃度勾配の大きさ（絶対値）");
		
		// Both frm6 display groups are renamed for concentration, generation and diffusion
		// material.
		frm6.checkBox15.Text = "節点濃度";
		frm6.checkBox60.Text = "濃度";
		frm6.checkBox16.Text = "節点生成";
		frm6.checkBox62.Text = "節点生成";
		frm6.checkBox17.Text = "要素生成";
		frm6.checkBox66.Text = "要素生成";
		frm6.checkBox24.Text = "拡散材料";
		frm6.toolTip1.SetToolTip(frm6.checkBox15, "節点濃度を表示");
		frm6.toolTip1.SetToolTip(frm6.checkBox60, "濃度を数値で表示");
		frm6.toolTip1.SetToolTip(frm6.checkBox16, "節点生成を表示");
		frm6.toolTip1.SetToolTip(frm6.checkBox62, "節点生成を数値で表示");
		frm6.toolTip1.SetToolTip(frm6.checkBox17, "要素生成を表示");
		frm6.toolTip1.SetToolTip(frm6.checkBox66, "要素生成を数値で表示");
		frm6.toolTip1.SetToolTip(frm6.checkBox24, "拡散材料を表示");
		frm6.toolTip1.SetToolTip(frm6.checkBox38, "拡散材料NOを表示");
		
		frm6.checkBox20.Text = "節点濃度";
		frm6.checkBox61.Text = "濃度";
		frm6.checkBox19.Text = "節点生成";
		frm6.checkBox63.Text = "節点生成";
		frm6.checkBox18.Text = "要素生成";
		frm6.checkBox67.Text = "要素生成";
		frm6.checkBox27.Text = "拡散材料";
		frm6.toolTip1.SetToolTip(frm6.checkBox20, "節点濃度を表示");
		frm6.toolTip1.SetToolTip(frm6.checkBox61, "濃度を数値で表示");
		frm6.toolTip1.SetToolTip(frm6.checkBox19, "節点生成を表示");
		frm6.toolTip1.SetToolTip(frm6.checkBox63, "節点生成を数値で表示");
		frm6.toolTip1.SetToolTip(frm6.checkBox18, "要素生成を表示");
		frm6.toolTip1.SetToolTip(frm6.checkBox67, "要素生成を数値で表示");
		frm6.toolTip1.SetToolTip(frm6.checkBox27, "拡散材料を表示");
		frm6.toolTip1.SetToolTip(frm6.checkBox41, "拡散材料NOを表示");

		// The frm19 button7 caption is set as written here. The tooltips name concentration and
		// generation conditions and list diffusion calculation as the middle item.
		frm19.button7.Text = "濃度/発熱";
		frm19.toolTip1.SetToolTip(frm19.button5, "ﾒｶﾆｶﾙ物性値、拡散物性値、ﾋﾟｴｿﾞ物性値");
		frm19.toolTip1.SetToolTip(frm19.button7, "節点濃度条件、節点生成条件、ｴｯｼﾞ熱伝達条件、要素生成条件");
		frm19.toolTip1.SetToolTip(frm19.button9, "変形計算、拡散計算、ﾋﾟｴｿﾞ連成計算");

		frm17.radioButton2.Text = "拡散";
		frm17.toolTip2.SetToolTip(frm17.radioButton2, "拡散計算の実行");

       	}else if (iYougo == 3) {

//'**** 電流
          
		frm2.label68.Text = "■電流物性値";
		// Current vocabulary: the directional coefficients become conductivity γx and γy.
		frm2.label69.Text = "　　　導電率γx";
		frm2.label134.Text = "　　　導電率γy";

		frm2.toolTip3.SetToolTip(frm2.button92, "材料NOの電流物性値を表示．材料ﾘｽﾄﾊﾟﾈﾙにてﾘｽﾄ選択を行うことでも表示可能．");
		frm2.toolTip3.SetToolTip(frm2.textBox19, "定義する電流材料NO");
		frm2.toolTip3.SetToolTip(frm2.textBox20, "材料NOのx方向導電率");
		frm2.toolTip3.SetToolTip(frm2.textBox46, "材料NOのy方向導電率");
		frm2.toolTip3.SetToolTip(frm2.button32, "電流材料の定義実行．材料ﾘｽﾄﾊﾟﾈﾙにても定義可能．");
		frm2.toolTip3.SetToolTip(frm2.label73,  "現在の電流材料定義数");
		frm2.toolTip3.SetToolTip(frm2.button35, "電流材料を設定する要素のｶｰｿﾙ指定");
		frm2.toolTip3.SetToolTip(frm2.button34, "ｶｰｿﾙ選択された要素の電流材料削除実行");
		frm2.toolTip3.SetToolTip(frm2.button33, "ｶｰｿﾙ選択された要素に電流材料付与実行");
		frm2.toolTip3.SetToolTip(frm2.button40, "全要素の電流材料設定削除実行");
		frm2.toolTip3.SetToolTip(frm2.button77, "全要素に電流材料付与実行");

		// The boundary page pairs voltage (prescribed value) with current (source).
		frm2.tabPage12.Text = "電圧/電流";

		frm2.label103.Text = "■節点電圧条件";
		frm2.label110.Text = "　　 電圧";
		frm2.button65.Text = "全電圧削除";
		frm2.label142.Text = "■節点電流条件";
		frm2.label141.Text = "電流";
		frm2.button79.Text = "全節点電流削除";

		frm2.label111.ForeColor = Color.DimGray;
		frm2.label115.Text = "■要素電流条件";
		frm2.label116.Text = "電流";
		frm2.button73.Text = "全要素電流削除";

		frm2.label121.Text = "要素電流";
		frm2.label122.Text = "電流値";

		// Voltage and current tooltips follow the shared five-button and colour pattern.
		frm2.toolTip3.SetToolTip(frm2.button65, "全節点電圧条件の削除実行");
		frm2.toolTip3.SetToolTip(frm2.textBox38, "節点電圧の値");
		frm2.toolTip3.SetToolTip(frm2.button64, "電圧を設定する節点のｶｰｿﾙ指定");
		frm2.toolTip3.SetToolTip(frm2.button63, "ｶｰｿﾙ選択された節点の電圧削除実行");
		frm2.toolTip3.SetToolTip(frm2.button62, "ｶｰｿﾙ選択された節点に電圧設定実行");
		frm2.toolTip3.SetToolTip(frm2.hScrollBar1, "節点電圧の表示色");
		
		frm2.toolTip3.SetToolTip(frm2.button79, "全節点電流条件の削除実行");
		frm2.toolTip3.SetToolTip(frm2.textBox50, "節点電流の値");
		frm2.toolTip3.SetToolTip(frm2.button82, "電流を設定する節点のｶｰｿﾙ指定");
		frm2.toolTip3.SetToolTip(frm2.button81, "ｶｰｿﾙ選択された節点の電流削除実行");
		frm2.toolTip3.SetToolTip(frm2.button80, "ｶｰｿﾙ選択された節点に電流設定実行");
		frm2.toolTip3.SetToolTip(frm2.hScrollBar2, "節点電流の表示色");
		
		frm2.toolTip3.SetToolTip(frm2.button73, "全要素電流条件の削除実行");
		frm2.toolTip3.SetToolTip(frm2.textBox42, "要素電流の値");
		frm2.toolTip3.SetToolTip(frm2.button71, "電流を設定する要素のｶｰｿﾙ指定");
		frm2.toolTip3.SetToolTip(frm2.button70, "ｶｰｿﾙ選択された要素の電流削除実行");
		frm2.toolTip3.SetToolTip(frm2.button69, "ｶｰｿﾙ選択された要素に電流設定実行");
		frm2.toolTip3.SetToolTip(frm2.hScrollBar4, "要素電流の表示色");

		// The infinite-element heading names the first-order current element.
		frm2.label57.Text = "■無限要素の設定(電流1次要素)";

		frm3.label3.Text = "■電流計算";
		frm3.label30.Text = "電流";
		frm3.toolTip2.SetToolTip(frm3.button3, "電流計算の実行");
		frm3.toolTip2.SetToolTip(frm3.button4, "電流計算の実行中止");
		frm3.toolTip2.SetToolTip(frm3.label28, "電流計算中");

		// The slots become V with its gradient, and J for current density. The flux magnitude
		// caption is written with spaces inside the bars, unlike the other branches.
		frm4.radioButton17.Text = "V";
		frm4.radioButton21.Text = "V 'x";
		frm4.radioButton34.Text = "V 'y";
		frm4.radioButton25.Text = "|V '|";
		frm4.radioButton18.Text = "Jx";
		frm4.radioButton19.Text = "Jy";
		frm4.radioButton20.Text = "| J |";
		frm4.radioButton32.Text = "V '";
		frm4.radioButton36.Text = "J";
		frm4.toolTip1.SetToolTip(frm4.radioButton17, "電圧");
		frm4.toolTip1.SetToolTip(frm4.radioButton21, "電圧勾配のx成分");
		frm4.toolTip1.SetToolTip(frm4.radioButton34, "電圧勾配のy成分");
		frm4.toolTip1.SetToolTip(frm4.radioButton25, "電圧勾配の大きさ（絶対値）");
		frm4.toolTip1.SetToolTip(frm4.radioButton18, "電流密度のx成分");
		frm4.toolTip1.SetToolTip(frm4.radioButton19, "電流密度のy成分");
		frm4.toolTip1.SetToolTip(frm4.radioButton20, "電流密度の大きさ（絶対値）");
		frm4.toolTip1.SetToolTip(frm4.radioButton32, "電圧勾配ﾍﾞｸﾄﾙ");
		frm4.toolTip1.SetToolTip(frm4.radioButton36, "電流密度ﾍﾞｸﾄﾙ");

		// Material list captions use γx and γy, again leaving m and Cp as they are.
		frm10.tabPage2.Text = "電流材料";
		frm10.label3.Text = "  NO       γx         γy         m         Cp";
		frm10.button11.Text = "γx変更";
		frm10.button10.Text = "γy変更";
		frm10.radioButton3.Text = "電流";
		frm10.toolTip2.SetToolTip(frm10.textBox6, "x方向導電率");
		frm10.toolTip2.SetToolTip(frm10.textBox7, "y方向導電率");
		frm10.toolTip2.SetToolTip(frm10.button11, "ﾘｽﾄ選択された（ﾊｲﾗｲﾄ）材料のx方向導導率の変更");
		frm10.toolTip2.SetToolTip(frm10.button10, "ﾘｽﾄ選択された（ﾊｲﾗｲﾄ）材料のy方向導導率の変更");
		frm10.toolTip2.SetToolTip(frm10.radioButton3, "要素塗りつぶし色を[電流材料]色に設定");

		frm7.radioButton3.Text = "電流材料";
		frm7.radioButton6.Text = "要素電流";
		// The list headers use γ columns for iElemList 3, current for 6, voltage for iNodeList 5
		// and current for 6.
		if (iElemList == 3) {
		    frm7.label1.Text = "要素NO 材料NO   γx        γy         m          Cp";
		}
		if (iElemList == 6) {
		    frm7.label1.Text = "要素NO     電流     ｶﾗｰ";
		}
		frm7.radioButton12.Text = "節点電圧";
		frm7.radioButton13.Text = "節点電流";
		if (iNodeList == 5) {
		    frm7.label2.Text = "節点NO     電圧     ｶﾗｰ";
		}
		if (iNodeList == 6) {
		    frm7.label2.Text = "節点NO     電流     ｶﾗｰ";
		}
		frm7.toolTip1.SetToolTip(frm7.radioButton3, "電流材料付与要素");
		frm7.toolTip1.SetToolTip(frm7.radioButton6, "電流付与要素");
		frm7.toolTip1.SetToolTip(frm7.radioButton12, "電圧条件を付与した節点");
		frm7.toolTip1.SetToolTip(frm7.radioButton13, "電流条件を付与した節点");

		frm3.label85.Text = "電圧";
		frm3.label70.Text = "電流";

		// Voltage and current take the T and Q slots of the time-variation panel.
		frm15.groupBox3.Text = "電圧(T)";
		frm15.groupBox5.Text = "電流(Q)";
		frm15.label32.Text = "■電流";
		frm15.label60.Text = "(結果表示電圧)";
		frm15.label51.ForeColor = Color.DimGray;
		frm15.toolTip2.SetToolTip(frm15.radioButton7, "電圧荷重係数のOFF（設定値を使用）");
		frm15.toolTip2.SetToolTip(frm15.radioButton8, "電圧を矩形波状に変化");
		frm15.toolTip2.SetToolTip(frm15.radioButton9, "電圧をｻｲﾝ波状に変化");
		frm15.toolTip2.SetToolTip(frm15.textBox21, "電圧のｼﾌﾄ値");

		frm15.toolTip2.SetToolTip(frm15.radioButton12, "電流荷重係数のOFF（設定値を使用）");
		frm15.toolTip2.SetToolTip(frm15.radioButton11, "電流を矩形波状に変化");
		frm15.toolTip2.SetToolTip(frm15.radioButton10, "電流をｻｲﾝ波状に変化");
		frm15.toolTip2.SetToolTip(frm15.textBox35, "電流のｼﾌﾄ値");

		// The plotted voltage becomes T0 of the next calculation.
		frm15.toolTip1.SetToolTip(frm15.label60, "現在ﾌﾟﾛｯﾄしている計算結果が、次の計算にて、初期電圧T0として使用されます");

		frm2.label159.Text = "電流";

		frm2.radioButton35.Text = "節点電圧";
		frm2.radioButton36.Text = "節点電流";
		frm2.radioButton39.Text = "要素電流";
		
		frm2.toolTip3.SetToolTip(frm2.radioButton33, "電流材料物性値の読込み");
		frm2.toolTip3.SetToolTip(frm2.radioButton35, "節点電圧条件の読込み");
		frm2.toolTip3.SetToolTip(frm2.radioButton36, "節点電流条件の読込み");
		frm2.toolTip3.SetToolTip(frm2.radioButton39, "要素電流条件の読込み");
		
		frm2.toolTip3.SetToolTip(frm2.label159, "電流計算に必要な物性値、境界条件");

		// frm3 checkboxes show V and its gradient components and magnitude.
		frm3.checkBox11.Text = "V";
		frm3.checkBox24.Text = "V 'x";
		frm3.checkBox25.Text = "V 'y";
		frm3.checkBox26.Text = "|V '|";
		frm3.toolTip2.SetToolTip(frm3.checkBox11, "電圧");
		frm3.toolTip2.SetToolTip(frm3.checkBox24, "電圧勾配x成分");
		frm3.toolTip2.SetToolTip(frm3.checkBox25, "電圧勾配y成分");
		frm3.toolTip2.SetToolTip(frm3.checkBox26, "電圧勾配の大きさ（絶対値）");
		
		// Both frm6 display groups are renamed for voltage, current and current material.
		frm6.checkBox15.Text = "節点電圧";
		frm6.checkBox60.Text = "電圧";
		frm6.checkBox16.Text = "節点電流";
		frm6.checkBox62.Text = "節点電流";
		frm6.checkBox17.Text = "要素電流";
		frm6.checkBox66.Text = "要素電流";
		frm6.checkBox24.Text = "電流材料";
		frm6.toolTip1.SetToolTip(frm6.checkBox15, "節点電圧を表示");
		frm6.toolTip1.SetToolTip(frm6.checkBox60, "電圧を数値で表示");
		frm6.toolTip1.SetToolTip(frm6.checkBox16, "節点電流を表示");
		frm6.toolTip1.SetToolTip(frm6.checkBox62, "節点電流を数値で表示");
		frm6.toolTip1.SetToolTip(frm6.checkBox17, "要素電流を表示");
		frm6.toolTip1.SetToolTip(frm6.checkBox66, "要素電流を数値で表示");
		frm6.toolTip1.SetToolTip(frm6.checkBox24, "電流材料を表示");
		frm6.toolTip1.SetToolTip(frm6.checkBox38, "電流材料NOを表示");
		
		frm6.checkBox20.Text = "節点電圧";
		frm6.checkBox61.Text = "電圧";
		frm6.checkBox19.Text = "節点電流";
		frm6.checkBox63.Text = "節点電流";
		frm6.checkBox18.Text = "要素電流";
		frm6.checkBox67.Text = "要素電流";
		frm6.checkBox27.Text = "電流材料";
		frm6.toolTip1.SetToolTip(frm6.checkBox20, "節点電圧を表示");
		frm6.toolTip1.SetToolTip(frm6.checkBox61, "電圧を数値で表示");
		frm6.toolTip1.SetToolTip(frm6.checkBox19, "節点電流を表示");
		frm6.toolTip1.SetToolTip(frm6.checkBox63, "節点電流を数値で表示");
		frm6.toolTip1.SetToolTip(frm6.checkBox18, "要素電流を表示");
		frm6.toolTip1.SetToolTip(frm6.checkBox67, "要素電流を数値で表示");
		frm6.toolTip1.SetToolTip(frm6.checkBox27, "電流材料を表示");
		frm6.toolTip1.SetToolTip(frm6.checkBox41, "電流材料NOを表示");

		// The toolbar caption pairs potential with current, and its tooltip names nodal potential
		// and current conditions.
		frm19.button7.Text = "電位/電流";
		frm19.toolTip1.SetToolTip(frm19.button5, "ﾒｶﾆｶﾙ物性値、電流物性値、ﾋﾟｴｿﾞ物性値");
		frm19.toolTip1.SetToolTip(frm19.button7, "節点電位条件、節点電流条件、ｴｯｼﾞ熱伝達条件、要素電流条件");
		frm19.toolTip1.SetToolTip(frm19.button9, "変形計算、電流計算、ﾋﾟｴｿﾞ連成計算");

		frm17.radioButton2.Text = "電流";
		frm17.toolTip2.SetToolTip(frm17.radioButton2, "電流計算の実行");

       	}else if (iYougo == 4) {

//'////// 磁場

		frm2.label68.Text = "■磁場物性値";
		// Magnetic vocabulary: the directional coefficients become reluctivity νx and νy. These
		// captions have no leading indent, unlike those of the other branches.
		frm2.label69.Text = "磁気抵抗率νx";
		frm2.label134.Text = "磁気抵抗率νy";

		frm2.toolTip3.SetToolTip(frm2.button92, "材料NOの磁場物性値を表示．材料ﾘｽﾄﾊﾟﾈﾙにてﾘｽﾄ選択を行うことでも表示可能．");
		frm2.toolTip3.SetToolTip(frm2.textBox19, "定義する磁場材料NO");
		frm2.toolTip3.SetToolTip(frm2.textBox20, "材料NOのx方向磁気抵抗率");
		frm2.toolTip3.SetToolTip(frm2.textBox46, "材料NOのy方向磁気抵抗率");
		frm2.toolTip3.SetToolTip(frm2.button32, "磁場材料の定義実行．材料ﾘｽﾄﾊﾟﾈﾙにても定義可能．");
		frm2.toolTip3.SetToolTip(frm2.label73,  "現在の磁場材料定義数");
		frm2.toolTip3.SetToolTip(frm2.button35, "磁場材料を設定する要素のｶｰｿﾙ指定");
		frm2.toolTip3.SetToolTip(frm2.button34, "ｶｰｿﾙ選択された要素の磁場材料削除実行");
		frm2.toolTip3.SetToolTip(frm2.button33, "ｶｰｿﾙ選択された要素に磁場材料付与実行");
		frm2.toolTip3.SetToolTip(frm2.button40, "全要素の磁場材料設定削除実行");
		frm2.toolTip3.SetToolTip(frm2.button77, "全要素に磁場材料付与実行");
		
		// The boundary page pairs potential with current.
		frm2.tabPage12.Text = "ﾎﾟﾃﾝｼｬﾙ/電流";
		
		frm2.label103.Text = "■ﾎﾟﾃﾝｼｬﾙ条件";
		frm2.label110.Text = "ﾎﾟﾃﾝｼｬﾙ";
		frm2.button65.Text = "全ﾎﾟﾃﾝｼｬﾙ削除";
		
		// In this mode the nodal and element source slots both take current, as in the current
		// branch.
		frm2.label142.Text = "■節点電流条件";
		frm2.label141.Text = "電流";
		frm2.button79.Text = "全節点電流削除";
		
		frm2.label111.ForeColor = Color.DimGray;
		frm2.label115.Text = "■要素電流条件";
		frm2.label116.Text = "電流";
		frm2.button73.Text = "全要素電流削除";
		
		frm2.label121.Text = "要素電流";
		frm2.label122.Text = "電流値";

		// Potential and current tooltips follow the shared five-button and colour pattern.
		frm2.toolTip3.SetToolTip(frm2.button65, "全節点ﾎﾟﾃﾝｼｬﾙ条件の削除実行");
		frm2.toolTip3.SetToolTip(frm2.textBox38, "節点ﾎﾟﾃﾝｼｬﾙの値");
		frm2.toolTip3.SetToolTip(frm2.button64, "ﾎﾟﾃﾝｼｬﾙを設定する節点のｶｰｿﾙ指定");
		frm2.toolTip3.SetToolTip(frm2.button63, "ｶｰｿﾙ選択された節点のﾎﾟﾃﾝｼｬﾙ削除実行");
		frm2.toolTip3.SetToolTip(frm2.button62, "ｶｰｿﾙ選択された節点にﾎﾟﾃﾝｼｬﾙ設定実行");
		frm2.toolTip3.SetToolTip(frm2.hScrollBar1, "節点ﾎﾟﾃﾝｼｬﾙの表示色");
		
		frm2.toolTip3.SetToolTip(frm2.button79, "全節点電流条件の削除実行");
		frm2.toolTip3.SetToolTip(frm2.textBox50, "節点電流の値");
		frm2.toolTip3.SetToolTip(frm2.button82, "電流を設定する節点のｶｰｿﾙ指定");
		frm2.toolTip3.SetToolTip(frm2.button81, "ｶｰｿﾙ選択された節点の電流削除実行");
		frm2.toolTip3.SetToolTip(frm2.button80, "ｶｰｿﾙ選択された節点に電流設定実行");
		frm2.toolTip3.SetToolTip(frm2.hScrollBar2, "節点電流の表示色");
		
		frm2.toolTip3.SetToolTip(frm2.button73, "全要素電流条件の削除実行");
		frm2.toolTip3.SetToolTip(frm2.textBox42, "要素電流の値");
		frm2.toolTip3.SetToolTip(frm2.button71, "電流を設定する要素のｶｰｿﾙ指定");
		frm2.toolTip3.SetToolTip(frm2.button70, "ｶｰｿﾙ選択された要素の電流削除実行");
		frm2.toolTip3.SetToolTip(frm2.button69, "ｶｰｿﾙ選択された要素に電流設定実行");
		frm2.toolTip3.SetToolTip(frm2.hScrollBar4, "要素電流の表示色");

		// The infinite-element heading names the first-order magnetic element.
		frm2.label57.Text = "■無限要素の設定(磁場1次要素)";

		frm3.label3.Text = "■磁場計算";
		frm3.label30.Text = "磁場";
		frm3.toolTip2.SetToolTip(frm3.button3, "磁場計算の実行");
		frm3.toolTip2.SetToolTip(frm3.button4, "磁場計算の実行中止");
		frm3.toolTip2.SetToolTip(frm3.label28, "磁場計算中");

		// The primary slot shows the potential Az. The gradient slots show the magnetic field H
		// and the flux slots show the flux density B.
		frm4.radioButton17.Text = "Az";
		frm4.radioButton21.Text = "Hx";
		frm4.radioButton34.Text = "Hy";
		frm4.radioButton25.Text = "|H|";
		frm4.radioButton18.Text = "Bx";
		frm4.radioButton19.Text = "By";
		frm4.radioButton20.Text = "|B|";
		frm4.radioButton32.Text = "H";
		frm4.radioButton36.Text = "B";
		frm4.toolTip1.SetToolTip(frm4.radioButton17, "ﾎﾟﾃﾝｼｬﾙ");
		frm4.toolTip1.SetToolTip(frm4.radioButton21, "磁界のx成分");
		frm4.toolTip1.SetToolTip(frm4.radioButton34, "磁界のy成分");
		frm4.toolTip1.SetToolTip(frm4.radioButton25, "磁界の大きさ（絶対値）");
		frm4.toolTip1.SetToolTip(frm4.radioButton18, "磁束密度のx成分");
		frm4.toolTip1.SetToolTip(frm4.radioButton19, "磁束密度のy成分");
		frm4.toolTip1.SetToolTip(frm4.radioButton20, "磁束密度の大きさ（絶対値）");
		frm4.toolTip1.SetToolTip(frm4.radioButton32, "磁界ﾍﾞｸﾄﾙ");
		frm4.toolTip1.SetToolTip(frm4.radioButton36, "磁束密度ﾍﾞｸﾄﾙ");

		// Material list captions use νx and νy, leaving m and Cp unchanged.
		frm10.tabPage2.Text = "磁場材料";
		frm10.label3.Text = "  NO       νx         νy         m         Cp";
		frm10.button11.Text = "νx変更";
		frm10.button10.Text = "νy変更";
		frm10.radioButton3.Text = "磁場";
		frm10.toolTip2.SetToolTip(frm10.textBox6, "x方向磁気抵抗率");
		frm10.toolTip2.SetToolTip(frm10.textBox7, "y方向磁気抵抗率");
		frm10.toolTip2.SetToolTip(frm10.button11, "ﾘｽﾄ選択された（ﾊｲﾗｲﾄ）材料のx方向磁気抵抗率の変更");
		frm10.toolTip2.SetToolTip(frm10.button10, "ﾘｽﾄ選択された（ﾊｲﾗｲﾄ）材料のy方向磁気抵抗率の変更");
		frm10.toolTip2.SetToolTip(frm10.radioButton3, "要素塗りつぶし色を[磁場材料]色に設定");

		frm7.radioButton3.Text = "磁場材料";
		frm7.radioButton6.Text = "要素電流";
		// The list headers use ν columns for iElemList 3, current for 6, potential for iNodeList 5
		// and current for 6.
		if (iElemList == 3) {
		    frm7.label1.Text = "要素NO 材料NO   νx        νy         m          Cp";
		}
		if (iElemList == 6) {
		    frm7.label1.Text = "要素NO     電流     ｶﾗｰ";
		}
		frm7.radioButton12.Text = "ﾎﾟﾃﾝｼｬﾙ";
		frm7.radioButton13.Text = "節点電流";
		if (iNodeList == 5) {
		    frm7.label2.Text = "節点NO    ﾎﾟﾃﾝｼｬﾙ   ｶﾗｰ";
		}
		if (iNodeList == 6) {
		    frm7.label2.Text = "節点NO     電流     ｶﾗｰ";
		}
		frm7.toolTip1.SetToolTip(frm7.radioButton3, "磁場材料付与要素");
		frm7.toolTip1.SetToolTip(frm7.radioButton6, "電流付与要素");
		frm7.toolTip1.SetToolTip(frm7.radioButton12, "ﾎﾟﾃﾝｼｬﾙ条件を付与した節点");
		frm7.toolTip1.SetToolTip(frm7.radioButton13, "電流条件を付与した節点");

		// The leading spaces in "  Az" pad this short symbol, where the other branches use a
		// two-character word.
		frm3.label85.Text = "  Az";
		frm3.label70.Text = "電流";

		// Potential and current occupy the T and Q slots, and label60 names Az as the value taken
		// from the displayed result.
		frm15.groupBox3.Text = "ﾎﾟﾃﾝｼｬﾙ(T)";
		frm15.groupBox5.Text = "電流(Q)";
		frm15.label32.Text = "■磁場";
		frm15.label60.Text = "(結果表示Az)";
		frm15.label51.ForeColor = Color.DimGray;
		frm15.toolTip2.SetToolTip(frm15.radioButton7, "ﾎﾟﾃﾝｼｬﾙ荷重係数のOFF（設定値を使用）");
		frm15.toolTip2.SetToolTip(frm15.radioButton8, "ﾎﾟﾃﾝｼｬﾙを矩形波状に変化");
		frm15.toolTip2.SetToolTip(frm15.radioButton9, "ﾎﾟﾃﾝｼｬﾙをｻｲﾝ波状に変化");
		frm15.toolTip2.SetToolTip(frm15.textBox21, "ﾎﾟﾃﾝｼｬﾙのｼﾌﾄ値");

		frm15.toolTip2.SetToolTip(frm15.radioButton12, "電流荷重係数のOFF（設定値を使用）");
		frm15.toolTip2.SetToolTip(frm15.radioButton11, "電流を矩形波状に変化");
		frm15.toolTip2.SetToolTip(frm15.radioButton10, "電流をｻｲﾝ波状に変化");
		frm15.toolTip2.SetToolTip(frm15.textBox35, "電流のｼﾌﾄ値");

		// The plotted potential becomes T0 of the next calculation.
		frm15.toolTip1.SetToolTip(frm15.label60, "現在ﾌﾟﾛｯﾄしている計算結果が、次の計算にて、初期ﾎﾟﾃﾝｼｬﾙT0として使用されます");

		frm2.label159.Text = "磁場";
		
		frm2.radioButton35.Text = "ﾎﾟﾃﾝｼｬﾙ";
		frm2.radioButton36.Text = "節点電流";
		frm2.radioButton39.Text = "要素電流";
		
		frm2.toolTip3.SetToolTip(frm2.radioButton33, "磁場材料物性値の読込み");
		frm2.toolTip3.SetToolTip(frm2.radioButton35, "節点ﾎﾟﾃﾝｼｬﾙ条件の読込み");
		frm2.toolTip3.SetToolTip(frm2.radioButton36, "節点電流条件の読込み");
		frm2.toolTip3.SetToolTip(frm2.radioButton39, "要素電流条件の読込み");
		
		frm2.toolTip3.SetToolTip(frm2.label159, "磁場計算に必要な物性値、境界条件");

		// frm3 checkboxes show Az, Hx, Hy and |H|, matching the first four result slots of this
		// branch.
		frm3.checkBox11.Text = "Az";
		frm3.checkBox24.Text = "Hx";
		frm3.checkBox25.Text = "Hy";
		frm3.checkBox26.Text = "|H|";
		frm3.toolTip2.SetToolTip(frm3.checkBox11, "ﾎﾟﾃﾝｼｬﾙ");
		frm3.toolTip2.SetToolTip(frm3.checkBox24, "磁界x成分");
		frm3.toolTip2.SetToolTip(frm3.checkBox25, "磁界y成分");
		frm3.toolTip2.SetToolTip(frm3.checkBox26, "磁界の大きさ（絶対値）");
		
		// Both frm6 display groups use the same word for the nodal and the numeric potential
		// checkboxes, so the two captions read alike in this mode.
		frm6.checkBox15.Text = "ﾎﾟﾃﾝｼｬﾙ";
		frm6.checkBox60.Text = "ﾎﾟﾃﾝｼｬﾙ";
		frm6.checkBox16.Text = "節点電流";
		frm6.checkBox62.Text = "節点電流";
		frm6.checkBox17.Text = "要素電流";
		frm6.checkBox66.Text = "要素電流";
		frm6.checkBox24.Text = "磁場材料";
		frm6.toolTip1.SetToolTip(frm6.checkBox15, "節点ﾎﾟﾃﾝｼｬﾙを表示");
		frm6.toolTip1.SetToolTip(frm6.checkBox60, "ﾎﾟﾃﾝｼｬﾙを数値で表示");
		frm6.toolTip1.SetToolTip(frm6.checkBox16, "節点電流を表示");
		frm6.toolTip1.SetToolTip(frm6.checkBox62, "節点電流を数値で表示");
		frm6.toolTip1.SetToolTip(frm6.checkBox17, "要素電流を表示");
		frm6.toolTip1.SetToolTip(frm6.checkBox66, "要素電流を数値で表示");
		frm6.toolTip1.SetToolTip(frm6.checkBox24, "磁場材料を表示");
		frm6.toolTip1.SetToolTip(frm6.checkBox38, "磁場材料NOを表示");
		
		frm6.checkBox20.Text = "ﾎﾟﾃﾝｼｬﾙ";
		frm6.checkBox61.Text = "ﾎﾟﾃﾝｼｬﾙ";
		frm6.checkBox19.Text = "節点電流";
		frm6.checkBox63.Text = "節点電流";
		frm6.checkBox18.Text = "要素電流";
		frm6.checkBox67.Text = "要素電流";
		frm6.checkBox27.Text = "磁場材料";
		frm6.toolTip1.SetToolTip(frm6.checkBox20, "節点ﾎﾟﾃﾝｼｬﾙを表示");
		frm6.toolTip1.SetToolTip(frm6.checkBox61, "ﾎﾟﾃﾝｼｬﾙを数値で表示");
		frm6.toolTip1.SetToolTip(frm6.checkBox19, "節点電流を表示");
		frm6.toolTip1.SetToolTip(frm6.checkBox63, "節点電流を数値で表示");
		frm6.toolTip1.SetToolTip(frm6.checkBox18, "要素電流を表示");
		frm6.toolTip1.SetToolTip(frm6.checkBox67, "要素電流を数値で表示");
		frm6.toolTip1.SetToolTip(frm6.checkBox27, "磁場材料を表示");
		frm6.toolTip1.SetToolTip(frm6.checkBox41, "磁場材料NOを表示");

		// The toolbar caption pairs Az with current, and the tooltips list magnetic calculation as
		// the middle item.
		frm19.button7.Text = "Az/電流";
		frm19.toolTip1.SetToolTip(frm19.button5, "ﾒｶﾆｶﾙ物性値、磁場物性値、ﾋﾟｴｿﾞ物性値");
		frm19.toolTip1.SetToolTip(frm19.button7, "節点ﾎﾟﾃﾝｼｬﾙ条件、節点電流条件、ｴｯｼﾞ熱伝達条件、要素電流条件");
		frm19.toolTip1.SetToolTip(frm19.button9, "変形計算、磁場計算、ﾋﾟｴｿﾞ連成計算");

		// frm17 selector caption and tooltip for running the magnetic field calculation.
		frm17.radioButton2.Text = "磁場";
		frm17.toolTip2.SetToolTip(frm17.radioButton2, "磁場計算の実行");

		}
	}


    }
}
