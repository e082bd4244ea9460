/*
 * Defines piece templates: each holds an ID, a paired ID (the promoted or unpromoted counterpart),
 * a name, a primary face string with up to four alternate spellings, an attribute and a list of
 * movement entries. The static factory builds every built-in template, from special squares to
 * promoted pieces, and returns them keyed by 駒ID. Callers can clone a template with the copy
 * constructor and then adjust it through the two setter methods, which overwrite only the
 * arguments actually supplied. 駒面一致P lets a text token be matched against any of a piece's face
 * strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace FmView3 {
	// 基本駒クラス
	internal partial class Cls駒基礎 {
		/// <summary>
		/// Key of the dictionary built by 基本駒辞書生成; ToDictionary throws ArgumentException on a
		/// repeated key, so every table entry needs a distinct 駒ID.
		/// </summary>
		public Enm駒ID 駒ID { get; private set; }
		/// <summary>
		/// Points to the counterpart piece in both directions, e.g. 歩 has と and と has 歩; pieces
		/// with no counterpart (金, 王, 玉 and the special squares) hold 未.
		/// </summary>
		public Enm駒ID 成ID { get; private set; }
		public string 名称 { get; private set; }
		/// <summary>
		/// Primary face; it is the only face string that プロパティ値設定 can replace.
		/// </summary>
		public string 駒面 { get; private set; }
		/// <summary>
		/// Alternate faces 駒面2 to 駒面5 default to "" and are set only through the private
		/// constructor or the copy constructor.
		/// </summary>
		public string 駒面2 { get; private set; }
		public string 駒面3 { get; private set; }
		public string 駒面4 { get; private set; }
		public string 駒面5 { get; private set; }
		public Enm駒属性 駒属性 { get; private set; }
		/// <summary>
		/// Movement entries. Within the table, entries with the same first two arguments differ
		/// only in the third, 1 versus Int32.MaxValue, as the (0, -1) entries of 歩 and 香 show.
		/// </summary>
		public List<Cls跳能> 跳能連 { get; private set; }

		/// <summary>
		/// Used by the factory below; the optional alternate faces default to "" rather than null,
		/// so a piece given only one face still has non-null values for the others.
		/// </summary>
		private Cls駒基礎(Enm駒ID a駒ID,
				Enm駒ID a成ID,
				string a名称,
				string a駒面,
				Enm駒属性 a駒属性,
				List<Cls跳能> a跳能連,
				string a駒面2 = "",
				string a駒面3 = "",
				string a駒面4 = "",
				string a駒面5 = ""
				) {
			this.駒ID = a駒ID;
			this.成ID = a成ID;
			this.名称 = a名称;
			this.駒面 = a駒面;
			this.駒属性 = a駒属性;
			// Stores the caller's list reference as is; the factory passes a fresh list per piece,
			// so no two templates share one.
			this.跳能連 = a跳能連;
			this.駒面2 = a駒面2;
			this.駒面3 = a駒面3;
			this.駒面4 = a駒面4;
			this.駒面5 = a駒面5;
		}


		// コピーコンストラクタ
		public Cls駒基礎(Cls駒基礎 a駒基礎) {
			// Copies all ten properties from the source template.
			駒ID = a駒基礎.駒ID;
			成ID = a駒基礎.成ID;
			名称 = a駒基礎.名称;
			駒面 = a駒基礎.駒面;
			駒面2 = a駒基礎.駒面2;
			駒面3 = a駒基礎.駒面3;
			駒面4 = a駒基礎.駒面4;
			駒面5 = a駒基礎.駒面5;
			駒属性 = a駒基礎.駒属性;
			// Builds a new list holding the source's entries, so adding or removing entries on the
			// copy leaves the source template's list unchanged.
			跳能連 = new List<Cls跳能>(a駒基礎.跳能連);

		}


		// プロパティ値設定
		public void プロパティ値変更(Enm駒ID a駒ID = default(Enm駒ID), Enm駒ID a成ID = default(Enm駒ID)) {
			// default(Enm駒ID) is the enum's zero value and means "leave unchanged"; so this method
			// can never set either ID to that member. Calling プロパティ値変更(a成ID: Enm駒ID.と) changes 成ID
			// and keeps 駒ID.
			if (a駒ID != default(Enm駒ID)) 駒ID = a駒ID;
			if (a成ID != default(Enm駒ID)) 成ID = a成ID;
		}


		// プロパティ値設定
		public void プロパティ値設定(string a名称 = null,
				string a駒面 = null,
				Enm駒属性 a駒属性 = default(Enm駒属性),
				List<Cls跳能> a跳能連 = null) {
			// null means "leave unchanged" for the strings and the list; passing "" does replace
			// the value.
			if (a名称 != null) 名称 = a名称;
			if (a駒面 != null) 駒面 = a駒面;
			// As with the IDs, the zero value of Enm駒属性 counts as "not supplied", so it cannot be
			// assigned here.
			if (a駒属性 != default(Enm駒属性)) 駒属性 = a駒属性;
			// Assigns the given list itself, unlike the copy constructor, so later changes the
			// caller makes to that list show up in this template.
			if (a跳能連 != null) 跳能連 = a跳能連;
		}

		/// <summary>
		/// True when the token equals any of the five face strings, e.g. "竜", "RY" and "龍" all
		/// match the 龍 template.
		/// </summary>
		public bool 駒面一致P(string a駒面) {
			// Plain ordinal string equality; since unset alternates hold "", an empty token
			// matches every piece that leaves an alternate face unset.
			return 駒面 == a駒面 || 駒面2 == a駒面 || 駒面3 == a駒面 || 駒面4 == a駒面 || 駒面5 == a駒面;
		}


		// 駒ID(Enm駒ID)にアクセスするとCls駒基礎が取得できる辞書を生成
		public static Dictionary<Enm駒ID, Cls駒基礎> 基本駒辞書生成() {

			// Each call creates new instances, so callers changing their dictionary's templates do
			// not affect another call's result. Special squares (空, 岩, 穽, HP, YP, RA) carry empty
			// movement lists and 成ID 未. The promoted 馬 and 龍 combine four single-step entries with
			// the four sliding entries of 角 and 飛 respectively, and 龍 is the only template with
			// two alternate faces beyond its notation code.
			return new List<Cls駒基礎>() { 
						new Cls駒基礎(Enm駒ID.空, Enm駒ID.未, "空舛", "  ", Enm駒属性.未, new List<Cls跳能>()),
						new Cls駒基礎(Enm駒ID.岩, Enm駒ID.未, "岩（着手、通過不可領域）", "●", Enm駒属性.特, new List<Cls跳能>(), "岩","石","RK","IS"),
						new Cls駒基礎(Enm駒ID.穽, Enm駒ID.未, "穽（着手、停止不可、通過可能領域）", "○", Enm駒属性.特, new List<Cls跳能>(), "穽","穴","AN","PT"),
						new Cls駒基礎(Enm駒ID.HP, Enm駒ID.未, "攻方穽（受方のみ着手、停止不可領域）", "∪", Enm駒属性.特, new List<Cls跳能>(), "HP"),
						new Cls駒基礎(Enm駒ID.YP, Enm駒ID.未, "受方穽（攻方のみ着手、停止不可領域）", "∩", Enm駒属性.特, new List<Cls跳能>(), "YP"),
						new Cls駒基礎(Enm駒ID.RA, Enm駒ID.未, "右矢（入替えパズル用）", "⇒", Enm駒属性.特, new List<Cls跳能>(), "RA"),

						new Cls駒基礎(Enm駒ID.歩, Enm駒ID.と, "歩兵", "歩", Enm駒属性.駒_成_持, new List<Cls跳能> {
								new Cls跳能(0, -1,          1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未)
				}, "FU"),
						new Cls駒基礎(Enm駒ID.香, Enm駒ID.杏, "香車", "香", Enm駒属性.駒_成_持, new List<Cls跳能> {
								new Cls跳能(0, -1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未)
				}, "KY"),
						new Cls駒基礎(Enm駒ID.桂, Enm駒ID.圭, "桂馬", "桂", Enm駒属性.駒_成_持, new List<Cls跳能> {
								new Cls跳能(-1, -2,         1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
								new Cls跳能( 1, -2,         1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未)
				}, "KE"),
						new Cls駒基礎(Enm駒ID.銀, Enm駒ID.全, "銀将", "銀", Enm駒属性.駒_成_持, new List<Cls跳能> {
								new Cls跳能(-1, -1,         1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
								new Cls跳能(-1,  1,         1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
								new Cls跳能( 0, -1,	        1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
								new Cls跳能( 1, -1,         1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
								new Cls跳能( 1,  1,         1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未)
				}, "GI"),
						new Cls駒基礎(Enm駒ID.金, Enm駒ID.未, "金将", "金", Enm駒属性.駒_持, new List<Cls跳能> {
								new Cls跳能(-1, -1,         1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
								new Cls跳能(-1,  0,         1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
								new Cls跳能( 0, -1,         1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
								new Cls跳能( 0,  1,         1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
								new Cls跳能( 1, -1,         1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
								new Cls跳能( 1,  0,         1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未)
				}, "KI"),
						new Cls駒基礎(Enm駒ID.角, Enm駒ID.馬, "角行", "角", Enm駒属性.駒_成_持, new List<Cls跳能> {
								new Cls跳能(-1, -1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
								new Cls跳能(-1,  1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
								new Cls跳能( 1, -1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
								new Cls跳能( 1,  1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未)
				}, "KA"),
						new Cls駒基礎(Enm駒ID.飛, Enm駒ID.龍, "飛車", "飛", Enm駒属性.駒_成_持, new List<Cls跳能> {
								new Cls跳能(-1, 0, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
								new Cls跳能( 0, -1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
								new Cls跳能( 0, 1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
								new Cls跳能( 1, 0, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未)
				}, "HI"),
						new Cls駒基礎(Enm駒ID.王, Enm駒ID.未, "王将", "王", Enm駒属性.駒_王, new List<Cls跳能> {
								new Cls跳能(-1, -1,         1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
								new Cls跳能(-1,  0,         1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
								new Cls跳能(-1,  1,         1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
								new Cls跳能( 0, -1,         1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
								new Cls跳能( 0,  1,         1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
								new Cls跳能( 1, -1,         1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
								new Cls跳能( 1,  0,         1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
								new Cls跳能( 1,  1,         1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未)
				}, "OU"),
						new Cls駒基礎(Enm駒ID.玉, Enm駒ID.未, "玉将", "玉", Enm駒属性.駒_王, new List<Cls跳能> {
								new Cls跳能(-1, -1,         1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
								new Cls跳能(-1,  0,         1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
								new Cls跳能(-1,  1,         1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
								new Cls跳能( 0, -1,         1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
								new Cls跳能( 0,  1,         1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
								new Cls跳能( 1, -1,         1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
								new Cls跳能( 1,  0,         1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
								new Cls跳能( 1,  1,         1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未)
				}, "GY"),
						new Cls駒基礎(Enm駒ID.と, Enm駒ID.歩, "と金", "と", Enm駒属性.駒_生_持, new List<Cls跳能> {
								new Cls跳能(-1, -1,         1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
								new Cls跳能(-1,  0,         1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
								new Cls跳能( 0, -1,         1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
								new Cls跳能( 0,  1,         1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
								new Cls跳能( 1, -1,         1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
								new Cls跳能( 1,  0,         1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未)
				}, "TO"),
						new Cls駒基礎(Enm駒ID.杏, Enm駒ID.香, "成香", "杏", Enm駒属性.駒_生_持, new List<Cls跳能> {
								new Cls跳能(-1, -1,           1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
								new Cls跳能(-1,  0,           1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
								new Cls跳能( 0, -1,           1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
								new Cls跳能( 0,  1,           1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
								new Cls跳能( 1, -1,           1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
								new Cls跳能( 1,  0,           1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未)
				}, "NY"),
						new Cls駒基礎(Enm駒ID.圭, Enm駒ID.桂, "成桂", "圭", Enm駒属性.駒_生_持, new List<Cls跳能> {
								new Cls跳能(-1, -1,           1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
								new Cls跳能(-1,  0,           1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
								new Cls跳能( 0, -1,           1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
								new Cls跳能( 0,  1,           1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
								new Cls跳能( 1, -1,           1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
								new Cls跳能( 1,  0,           1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未)
				}, "NK"),
						new Cls駒基礎(Enm駒ID.全, Enm駒ID.銀, "成銀", "全", Enm駒属性.駒_生_持, new List<Cls跳能> {
								new Cls跳能(-1, -1,           1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
								new Cls跳能(-1,  0,           1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
								new Cls跳能( 0, -1,           1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
								new Cls跳能( 0,  1,           1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
								new Cls跳能( 1, -1,           1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
								new Cls跳能( 1,  0,           1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未)
				}, "NG"),
						new Cls駒基礎(Enm駒ID.馬, Enm駒ID.角, "龍馬", "馬", Enm駒属性.駒_生_持, new List<Cls跳能> {
								new Cls跳能(-1, 0,          1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
								new Cls跳能( 0, -1,         1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
								new Cls跳能( 0,  1,         1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
								new Cls跳能( 1,  0,         1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
								new Cls跳能(-1, -1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
								new Cls跳能(-1,  1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
								new Cls跳能( 1, -1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
								new Cls跳能( 1,  1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未)
				}, "UM"),
						new Cls駒基礎(Enm駒ID.龍, Enm駒ID.飛, "龍王", "龍", Enm駒属性.駒_生_持, new List<Cls跳能> {
								new Cls跳能(-1, -1,           1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
								new Cls跳能(-1,  1,           1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
								new Cls跳能( 1, -1,           1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
								new Cls跳能( 1,  1,           1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
								new Cls跳能(-1, 0, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
								new Cls跳能( 0, -1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
								new Cls跳能( 0, 1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
								new Cls跳能( 1, 0, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未)
				}, "RY", "竜"),
				}.ToDictionary(x => x.駒ID);			
		}

	}
}
