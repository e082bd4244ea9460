/*
 * Parses one move of a problem record, written in one of several text notations, into the
 * properties of a Cls指手, and for forward moves rebuilds a normalized text in 正指手. Most public
 * parse methods first handle the まで/迄 ending and 中断, then match their notation's regex, read
 * capture groups by number, resolve piece names through a作品.指手駒連 and take the side to move from
 * a作品.途中手番. They then list the board squares the piece could have come from with 元位置候補生成, narrow
 * them with 元位置検索, and write a direction word or an explicit origin with 方向編集. These private
 * helpers read their inputs (駒CD, 駒属性, 先位置, 手番, 手相3, 元位置) from the instance rather than from
 * parameters, so those must be set first, and their overloads set and then reset them. The
 * position before the move is always read from a作品.局面連[進行 - 1], and 元位置検索 shares the static
 * Cls異常指手.指手分岐連 across moves.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;

namespace FmView3 {
    /// <summary>
    /// Holds one move of a record. The constructor stores only the raw text; one of the public
    /// parse methods then fills the other properties from that text, the previous move a前指手 and the
    /// work a作品. A fresh instance is needed per parse, because checks such as 駒CD == 0 or 元位置 == 0
    /// rely on properties still holding their defaults.
    /// </summary>
    class Cls指手 {
        //伝統棋譜を解析するための正規表現文字列
        public const string Re伝統棋譜 =
              @"^(?:(?:(\d\d同?|同)(?:-(\d\d))?(v)?(\$?n?\w[A-Z]?)(打|持)?([右左直行入])?([上引寄跳])?([成生])?(転)?(居[成転]?)?(?:\(\+(\d\d)(n?\w[A-Z]?)\))?(?:>(\$?n?\w[A-Z]?))?(?:/(\d\d)(\$?n?\w[A-Z]?))?(?:\[I(\d\d)])?、?)" +
              @"|(?:(\d\d)(n?\w[A-Z]?)持)、?|／)$";
        //Fm系棋譜を解析するための正規表現文字列
        public const string ReFm棋譜 =
              @"^(\d\d同?|同)(?:-(\d\d))?(v)?(\$?n?\w[A-Z]?)(?:([成生])?(転)?\((\d\d)\)(?:/(\d\d)(\$?n?\w[A-Z]?))?|([打合]))(?:\[I(\d\d)])?$";
        //Fmza棋譜を解析するための正規表現文字列
        public const string ReFmza棋譜 =
              @"^(?:(\d\d同?|同)(?:-(\d\d))?(v)?(\$?n?\w[A-Z]?)(?:>(\$?n?\w[A-Z]?))?((?:居?([成生])?(転)?<(>?\d\d)(\(\+n?\w[A-Z]?\))?(?:/(\d\d)?(\$?n?\w[A-Z]?))?)|居[成転]?|打|/(\d\d)(\$?n?\w[A-Z]?))(?:\[I(\d\d)])?(?:\(\+(\d\d)(\w[A-Z]?)\))?" +
                @"|(n?\w[A-Z]?)持<(\d\d)|／)$";
        //Fm系逆算棋譜を解析するための正規表現文字列
        public const string ReFmza逆算棋譜 =
              @"^(?:(\d\d|同)(\$?n?\w[A-Z]?)([成生])?<(\d\d)(?:\(\+(n?\w[A-Z]?)\))?(?:/(\d\d)?(\$?n?\w[A-Z]?))?)|(?:(n?\w[A-Z]?)持<(\d\d))|／$";
        //伝統逆算棋譜を解析するための正規表現文字列
        public const string Re伝統逆算棋譜 =
              @"^(?:(\d\d|同)(\$?n?\w[A-Z]?)([成生])?(?:\(\+(\d\d)(n?\w[A-Z]?)\))?(?:/(\d\d)?(\$?n?\w[A-Z]?))?)|(?:(\d\d)(n?\w[A-Z]?)持)|／$";
        //柿木金助詰の棋譜を解析するための正規表現文字列
        public const string Re柿木棋譜 =
              @"^(同(?:\u3000)?|[１２３４５６７８９][一二三四五六七八九])(\w)((成)?\(\d\d\)|打)$";
        //詰パラ棋譜を解析するための正規表現文字列
        public const string ReNfm棋譜 =
              @"^(\d\d同?|同)(\w[A-Z]?)(?:=(\w[A-Z]?))?(?:x(\w[A-Z]?))?([</]\d\d)?$";
        //ショートチェス棋譜を解析するための正規表現文字列
        public const string Reチェス棋譜 =
              @"^(n?\w[A-Z]?)(\d\d)?(?:(?:-|x(n?\w[A-Z]?))(\d\d))?(?:-|x(n?\w[A-Z]?))(\d\d)(?:=(n?\w[A-Z]?))?(?:\((\d\d)(n?\w[A-Z]?)\))?$";
        //新Fm系棋譜を解析するための正規表現文字列
        public const string Re新Fm棋譜 =
              @"^(\d\d)?(n?\w[A-Z]?)[-x](\d\d)(n?\w[A-Z]?)?(?:=(n?\w[A-Z]?))?(?:\((\d\d)(n?\w[A-Z]?)\))?$";
        //ボカスカFmza棋譜を解析するための正規表現文字列
        const string Reボカスカ単Fmza棋譜 =
              @"^(\d\d同?|同)(\$?n?\w[A-Z]?)(?:([成生])?<(\d\d)|打)$";
        /// <summary>
        /// Accepts a single move or a parenthesized, comma-separated list of them; the parse
        /// methods themselves use the single pattern and Reボカスカ複分Fmza棋譜 instead.
        /// </summary>
        public static readonly string ReボカスカFmza棋譜 =
              Reボカスカ単Fmza棋譜
            + @"|^\(((\d\d同?|同)(\$?n?\w[A-Z]?)(?:([成生])?<(\d\d)|打),?)+\)$";
        const string Reボカスカ複全Fmza棋譜 =
              @"^\(((\d\d同?|同)(\$?n?\w[A-Z]?)(?:([成生])?<(\d\d)|打),?)+\)$";
        /// <summary>
        /// No anchors, so Regex.Matches returns one Match per item in order of appearance, each
        /// with the same group numbers as the single-move pattern; a trailing comma is absorbed by
        /// ',?'.
        /// </summary>
        const string Reボカスカ複分Fmza棋譜 =
              @"(\d\d同?|同)(\$?n?\w[A-Z]?)(?:([成生])?<(\d\d)|打),?";
        //ボカスカ伝統棋譜を解析するための正規表現文字列
        const string Reボカスカ単伝統棋譜 =
              @"^(\d\d同?|同)(\$?n?\w[A-Z]?)(打)?([右左直行入])?([上引寄跳])?([成生])?$";
        public static readonly string Reボカスカ伝統棋譜 =
              Reボカスカ単伝統棋譜
            + @"|^\(((\d\d同?|同)(\$?n?\w[A-Z]?)(打)?([右左直行入])?([上引寄跳])?([成生])?,?)+\)$";
        const string Reボカスカ複全伝統棋譜 =
              @"^\(((\d\d同?|同)(\$?n?\w[A-Z]?)(打)?([右左直行入])?([上引寄跳])?([成生])?,?)+\)$";
        /// <summary>
        /// Item pattern for Regex.Matches over a list, with the same group numbers as Reボカスカ単伝統棋譜.
        /// </summary>
        const string Reボカスカ複分伝統棋譜 =
              @"(\d\d同?|同)(\$?n?\w[A-Z]?)(打)?([右左直行入])?([上引寄跳])?([成生])?,?";
        //ボカスカショートチェス棋譜を解析するための正規表現文字列
        public const string Reボカスカ単チェス棋譜 =
              @"^(\$?n?\w[A-Z]?)(\d\d)?(?:-|x(\$?n?\w[A-Z]?))(\d\d)(?:=(\$?n?\w[A-Z]?))?$";
        public static readonly string Reボカスカチェス棋譜 =
              Reボカスカ単チェス棋譜
            + @"|^(\$?n?\w[A-Z]?)\{((\d\d)?(?:-|x(\$?n?\w[A-Z]?))(\d\d)(?:=(\$?n?\w[A-Z]?))?,?)+\}$";
        public const string Reボカスカ複全チェス棋譜 =
              @"^(\$?n?\w[A-Z]?)\{((\d\d)?(?:-|x(\$?n?\w[A-Z]?))(\d\d)(?:=(\$?n?\w[A-Z]?))?,?)+\}$";
        /// <summary>
        /// Two alternatives: 'piece{' fills only group 1, and each item fills groups 2–5 with
        /// origin, taken piece, destination and promotion piece. With Regex.Matches on
        /// "K{55-56,57-58}" the first Match is the header "K{", and the private ボカスカチェス指手解析 relies
        /// on that order.
        /// </summary>
        public const string Reボカスカ複分チェス棋譜 =
              @"(\$?n?\w[A-Z]?)\{|(\d\d)?(?:-|x(\$?n?\w[A-Z]?))(\d\d)(?:=(\$?n?\w[A-Z]?))?,?";
        //衝立Fmza棋譜を解析するための正規表現文字列
        public const string Re衝立Fmza棋譜 =
              @"^(\d\d|同)(\w[A-Z]?)(?:([成生])?<(\d\d)|打)(×)?((?:\|(\d\d|同)\w[A-Z]?(?:[成生]?<\d\d|打))*)(?:\[((?:[?!]\d\d)+)\])?$";
        //衝立伝統棋譜を解析するための正規表現文字列
        public const string Re衝立伝統棋譜 =
              @"^(\d\d同?|同)(\w[A-Z]?)(打)?([右左直行入])?([上引寄跳])?([成生])?(×)?((?:\|(?:\d\d同?|同)\w[A-Z]?打?[右左直行入]?[上引寄跳]?[成生]?)*)(?:\[((?:[?!]\d\d)+)\])?$";
        //衝立ショートチェス棋譜を解析するための正規表現文字列
        public const string Re衝立チェス棋譜 =
              @"^(\w[A-Z]?)(\d\d)?(?:-|x(\w[A-Z]?))(\d\d)(?:=(\w[A-Z]?))?(×)?(?:\[((?:[?!*]\d\d)+)\])?$";

        /// <summary>
        /// Text as given to the parse; the まで and 中断 paths replace it with generated text.
        /// </summary>
        public string 生指手 { get; private set; }
        /// <summary>
        /// Rebuilt text. The constructor sets it to the raw text, so a parse that returns without
        /// writing it leaves that value in place.
        /// </summary>
        public string 正指手 { get; private set; }
        /// <summary>
        /// Move number of this record; a作品.局面連[進行 - 1] is read as the position before the move, and
        /// 進行 &lt;= 1 rejects '同'.
        /// </summary>
        public int 進行 { get; private set; }
        /// <summary>
        /// Move number shown in 衝立 records, which leaves out '×' moves. Example: 進行 9, 累積チョンボ数 3
        /// after this move's own '×' was counted, チョンボQ true: 9 - 3 + 1 = 7, the same as 9 minus
        /// the 2 earlier '×' moves.
        /// </summary>
        public int 表示進行 {
            get {
                return 進行 - 累積チョンボ数 + (チョンボQ ? 1 : 0);
            }
        }
        /// <summary>
        /// Side to move as decided by a作品.途中手番, or one of the marker values まで, 中断 and 逆正 for
        /// records that are not moves.
        /// </summary>
        public Enm手番 手番 { get; private set; }
        public Enm駒CD 駒CD { get; private set; }
        public Enm駒CD 変CD { get; private set; }
        public Enm駒属性 駒属性 { get; private set; }
        public Enm駒CD 復CD { get; private set; }
        /// <summary>
        /// Destination square. Squares are two-digit numbers read with /10 as 筋 and %10 as 段, and
        /// they also index the board arrays directly.
        /// </summary>
        public int 先位置 { get; private set; }
        /// <summary>
        /// Set only when a second square follows '-' (or, in chess, for the middle hop): the first
        /// written square goes here and the second becomes 先位置.
        /// </summary>
        public int 喰位置 { get; private set; }
        /// <summary>
        /// Origin square; -1 marks a piece taken from hand, and 0 means it has not been determined
        /// yet, which several parsers test before searching candidates.
        /// </summary>
        public int 元位置 { get; private set; }
        /// <summary>
        /// Square named after '/', used for rebirth or, under Messigny and the swap forms, copied
        /// into 元位置.
        /// </summary>
        public int 復位置 { get; private set; }
        /// <summary>
        /// Square from the '[I…]' suffix; 0 when absent, which leaves the suffix out of 正指手.
        /// </summary>
        public int 影位置 { get; private set; }
        /// <summary>
        /// Square and piece from the '(+…)' suffix; RPCD holds the piece converted to the opponent
        /// of the side to move.
        /// </summary>
        public int RP位置 { get; private set; }
        public Enm駒CD RPCD { get; private set; }
        /// <summary>
        /// Piece named in '(+…)' of a reverse move.
        /// </summary>
        public Enm駒CD 獲CD { get; private set; }
        /// <summary>
        /// Square given in the '持' form of a reverse move.
        /// </summary>
        public int 持位置 { get; private set; }
        /// <summary>
        /// Flags for 成, 生, 打, 居 and their combinations. Enum.GetName prints them and returns null
        /// for a combination without its own member, which string interpolation turns into an empty
        /// string.
        /// </summary>
        public Enm手相 手相 { get; private set; }
        public Enm手相2 手相2 { get; private set; }
        /// <summary>
        /// Direction flags 右, 左, 直, 上, 引, 寄, 跳. 元位置検索 and 方向編集 both read and rewrite this, so after
        /// a parse it holds the direction actually printed rather than the one written.
        /// </summary>
        public Enm手相3 手相3 { get; private set; }
        public Enm手相4 手相4 { get; private set; }
        /// <summary>
        /// Kind of record: 0 for an ordinary move, or 逆算, ボカスカ or 衝立. The ボカスカ and 衝立 parsers test
        /// the previous move's kind to decide how '同' is written.
        /// </summary>
        public Enm指手種 指手種 { get; private set; }
        /// <summary>
        /// Per-item data of a ボカスカ list move, created only by the private list parsers and left
        /// null for single moves. 先位置連 of the previous move is what lets a later move write "NN同".
        /// </summary>
        public List<Enm駒CD> 駒CD連 { get; private set; }
        public List<Enm駒属性> 駒属性連 { get; private set; }
        public List<int> 先位置連 { get; private set; }
        public List<int> 元位置連 { get; private set; }
        public List<Enm手相> 手相連 { get; private set; }
        public List<Enm手相3> 手相3連 { get; private set; }
        /// <summary>
        /// Square markers written on this move.
        /// </summary>
        public List<Cls枡飾> 枡飾連 { get; private set; } = new();
        /// <summary>
        /// Unresolved markers carried forward from move to move; each 衝立 parse copies the previous
        /// move's uncertain entries into a new list, then adds and removes entries.
        /// </summary>
        public List<Cls枡飾> 累積枡飾連 { get; private set; } = new();
        /// <summary>
        /// True when the move carries '×'.
        /// </summary>
        public bool チョンボQ { get; private set; }
        /// <summary>
        /// Running count of '×' moves, including this one once the 衝立 parse has finished.
        /// </summary>
        public int 累積チョンボ数 { get; private set; }

        //-----------------------------------------------------------
        //コンストラクタ：作品リストビューから生成する場合

        public Cls指手(string a生指手, int a進行, Enm手番 a手番 = Enm手番.未設) {
            // Both texts start as the raw move; every other property keeps its default until a
            // parse method runs.
            生指手 = a生指手;
            正指手 = a生指手;
            進行 = a進行;
            手番 = a手番;
        }

        //-----------------------------------------------------------
        //メソッド：初回給置の初手付加

        public void 初手設定(string a初手) {
            // Only the record with 進行 0 may have its first move replaced.
            if (進行 != 0) throw new Exception("★初手でない...");
            生指手 = a初手;
            正指手 = a初手;
        }

        //-----------------------------------------------------------
        //メソッド：伝統棋譜の指手解析

        public void 伝統指手解析(string a生指手, Cls指手 a前指手, Cls作品 a作品, bool a方無視 = false,
            Enm手相3補足 a跳使用状況 = Enm手相3補足.跳なし) {
            // End marker: 進行 - 1 moves precede this record, and that count with a作品.第2指定手数 goes to
            // Utl.まで編集. No other property is set on this path.
            if (a生指手.StartsWith("まで") || a生指手.StartsWith("迄")) {
                生指手 = Utl.まで編集(進行 - 1, a作品.第2指定手数);
                正指手 = 生指手;
                手番 = Enm手番.まで;
                return;
            }

            // An explicit stop records how many moves were played before it.
            if (a生指手 == "中断") {
                生指手 = $"中断 {進行 - 1}手目";
                正指手 = 生指手;
                手番 = Enm手番.中断;
                return;
            }

            Match v棋譜判定 = Regex.Match(a生指手, Re伝統棋譜);

            // Text that fails the pattern ends the record the same way as an explicit 中断, without
            // an exception.
            if (!v棋譜判定.Success) {
                生指手 = $"中断 {進行 - 1}手目";
                正指手 = 生指手;
                手番 = Enm手番.中断;
                return;
            }
            // $ also matches before a final newline, so a successful match can be shorter than the
            // input; this comparison turns that case into an exception.
            if (v棋譜判定.Value != a生指手) throw new Exception(
                $"★詰手解析異常（全体）...\r\n第{進行}手目 {a生指手}");

            // Runs before the previous board is read below and before 元位置候補生成, which consults
            // 局面連[進行 - 1].盤情報 under マドラシ.
            a作品.盤情報設定(進行 - 1);

            // Only the groups of the first alternative are read; group 13 and the '持' groups 17–18
            // are not used here.
            string v先表記 = v棋譜判定.Groups[1].Value;
            string v喰表記 = v棋譜判定.Groups[2].Value;
            // ToLower lets 'V' mark 彼 as well.
            string v彼表記 = v棋譜判定.Groups[3].Value.ToLower();
            string v駒表記 = v棋譜判定.Groups[4].Value;
            string v打表記 = v棋譜判定.Groups[5].Value;
            string v右左表記 = v棋譜判定.Groups[6].Value;
            string v上引等表記 = v棋譜判定.Groups[7].Value;
            string v成生表記 = v棋譜判定.Groups[8].Value;
            string v転表記 = v棋譜判定.Groups[9].Value;
            string v居表記 = v棋譜判定.Groups[10].Value;
            string vRP位置表記 = v棋譜判定.Groups[11].Value;
            string vRP駒表記 = v棋譜判定.Groups[12].Value;
            string v復位置表記 = v棋譜判定.Groups[14].Value;
            string v復駒表記 = v棋譜判定.Groups[15].Value;
            string v影位置表記 = v棋譜判定.Groups[16].Value;
            // Reference to the board before this move; the parse reads it and does not write to
            // it.
            Enm駒CD[] v前盤面 = a作品.局面連[進行 - 1].盤面;

            生指手 = a生指手;
            // The side is set here, before every test that depends on it: the 王/玉 swap, the
            // ownership checks and 駒属性.
            手番 = a作品.途中手番(進行, a前指手, Enm指手種.通常);

            //移動先の位置を取得する
            if (v先表記 == "同") {
                // '同' reuses the previous destination, so it is refused on the first move.
                if (進行 <= 1) throw new Exception("★詰手解析異常（初手の「同」）...");
                先位置 = a前指手.先位置;
            } else {
                // Substring(0, 2) drops a trailing 同: "34同" gives 34.
                先位置 = int.Parse(v先表記.Substring(0, 2));
            }

            //喰駒を伴う場合は元の移動先位置を喰位置に記録し、その後移動先位置を取得する
            if (v喰表記 != "") {
                // Example "34-35金": 34 goes to 喰位置 and 35 becomes 先位置.
                喰位置 = 先位置;
                先位置 = int.Parse(v喰表記);
            }

            //駒CDを取得する、誘導棋の場合もあるので調整する
            foreach (Cls駒適用 v駒 in a作品.指手駒連) {
                // The first entry wins: a name matches a 駒面 directly, or as "$" plus the 駒面 of a
                // piece with the 王 attribute. With no match 駒CD stays 0 and the next line throws.
                if (v駒表記 == v駒.駒面
              || (v駒表記[0] == '$' && v駒.駒属性.HasFlag(Enm駒属性.王) && v駒表記.Substring(1) == v駒.駒面)) {
                    駒CD = v駒.駒CD;
                    break;
                }
            }
            if (駒CD == 0) throw new Exception($"★詰手解析異常（駒異常）...\r\n第{進行}手目 {a生指手}");

            //持駒使用かを判定する
            if (v打表記 == "打") {
                // 元位置 -1 marks a drop; later steps test it instead of 手相.
                手相 = Enm手相.打;
                元位置 = -1;
            }

            //第１データ補足が詳細表記かを判定する、天竺棋譜対応
            if (!a方無視) {
                // With a方無視 set the direction marks are ignored, so 元位置検索 gets no direction and
                // goes straight to recording a branch when several origins remain.
                switch (v右左表記) {
                    case "右": 手相3 |= Enm手相3.右; break;
                    case "左": 手相3 |= Enm手相3.左; break;
                    // 行 and 入 are read as 直.
                    case "直": case "行": case "入": 手相3 |= Enm手相3.直; break;
                }
                switch (v上引等表記) {
                    case "上": 手相3 |= Enm手相3.上; break;
                    case "引": 手相3 |= Enm手相3.引; break;
                    case "寄": 手相3 |= Enm手相3.寄; break;
                    case "跳": 手相3 |= Enm手相3.跳; break;
                }
            }

            //成生移動かを判定する
            switch (v成生表記) {
                // 成 and 生 are OR-ed onto any 打 already set.
                case "成": 手相 |= Enm手相.成; break;
                case "生": 手相 |= Enm手相.生; break;
            }

            //反転移動かを判定する
            if (v転表記 == "転")
                手相2 |= Enm手相2.転;
            else if (v彼表記 == "v")
                手相2 = Enm手相2.彼;

            //居表記かを取得する
            if (v居表記 == "居") {
                // 居 forms keep the piece on its square; 居成 and 居転 add 成 or 転 to it.
                手相 |= Enm手相.居;
            } else if (v居表記 == "居成") {
                手相 |= Enm手相.居;
                手相 |= Enm手相.成;
            } else if (v居表記 == "居転") {
                手相 |= Enm手相.居;
                手相2 |= Enm手相2.転;
            }

            //駒は指示に合わせて仕様駒に変更する
            if (駒CD == Enm駒CD.玉 && 手番 == Enm手番.攻番 && 手相2 != Enm手相2.彼)
                駒CD = Enm駒CD.王;
            else if (駒CD == Enm駒CD.王 && 手番 == Enm手番.受番 && 手相2 != Enm手相2.彼)
                駒CD = Enm駒CD.玉;

            //RP情報を取得する、トロイ棋譜対応
            if (vRP位置表記 != "") {
                // RPCD is stored as the opponent's version of the named piece: the 受 code when the
                // attacker moves, the 攻 code otherwise. An unknown name leaves RPCD at 0 without
                // an exception.
                RP位置 = int.Parse(vRP位置表記);
                foreach (Cls駒適用 v駒 in a作品.指手駒連) {
                    if (vRP駒表記 == v駒.駒面) {
                        if (手番 == Enm手番.攻番) RPCD = Utl.盤受駒CD変換(v駒.駒CD);
                        else RPCD = Utl.盤攻駒CD変換(v駒.駒CD);
                        break;
                    }
                }
            }

            //復活情報を取得する
            if (v復位置表記 != "") {
                // A '/' square must be followed by a piece name.
                if (v復駒表記 == "")
                    throw new Exception($"★詰手解析異常（復活駒なし）...\r\n第{進行}手目 {a生指手}");
                foreach (Cls駒適用 v駒 in a作品.指手駒連) {
                    if (v駒.駒面 == v復駒表記
                  || (v復駒表記[0] == '$' && v駒.駒属性.HasFlag(Enm駒属性.王) && v復駒表記.Substring(1) == v駒.駒面)) {
                        復CD = v駒.駒CD;
                        break;
                    }
                }
                if (復CD == 0)
                    throw new Exception($"★詰手解析異常（復活駒異常）...\r\n第{進行}手目 {a生指手}");

                復位置 = int.Parse(v復位置表記);
                // アンチキルケ is tested before キルケ because Contains("キルケ") is also true for it. Under
                // PWC the '/' square becomes the origin as well; under Messigny the move becomes a
                // swap, with 元位置 taken from the '/' square and 復位置 cleared.
                if (a作品.条件.Contains("アンチキルケ")) {
                    手相4 = Enm手相4.AC;
                } else if (a作品.条件.Contains("キルケ")) {
                    手相4 = Enm手相4.CC;
                } else if (a作品.条件.Contains("PWC")) {
                    手相4 = Enm手相4.CX;
                    元位置 = 復位置;
                } else if (a作品.条件.Contains("Messigny")) {
                    手相2 = Enm手相2.換;
                    元位置 = 復位置;
                    復位置 = 0;
                } else if (a作品.条件.Contains("ライフル")) {
                    手相4 = Enm手相4.RF;
                }
            }
            // When the previous move carried an AC or RF flag and a rebirth square, '同' refers to
            // that square instead of its destination.
            if (v先表記 == "同" && (a前指手.手相4 & Enm手相4.AC_RF) != 0 && a前指手.復位置 != 0)
                先位置 = a前指手.復位置;

            if (v影位置表記 != "") {
                影位置 = int.Parse(v影位置表記);
            }

            //先位置か喰位置の敵駒存在チョンボのとき作成指手を作って中断する
            if (((v先表記 == "同" && 喰位置 == 0
              && !Utl.彼駒存在P(v前盤面, 先位置, 手番, 手相2)
              && !a作品.駒適用辞書[v前盤面[先位置]].駒属性.HasFlag(Enm駒属性.中))
              || (喰位置 != 0
              && !Utl.彼駒存在P(v前盤面, 喰位置, 手番, 手相2)
              && !a作品.駒適用辞書[v前盤面[喰位置]].駒属性.HasFlag(Enm駒属性.中)))) {
                // Throws Exc指手例外 with the move number when Utl.彼駒存在P is false for the target
                // square: a '同' move without '-', or the '-' square. A piece with the 中 attribute
                // on that square exempts it.
                throw new Exc指手例外($"{進行}");
            }

            //先位置の味方駒存在チョンボのとき作成指手を作って中断する
            if (先位置 != a作品.局面連[進行 - 1].影位置
              && Utl.自駒存在P(v前盤面, 先位置, 手番, 手相2)
              && !a作品.駒適用辞書[v前盤面[先位置]].駒属性.HasFlag(Enm駒属性.中)
              && !手相.HasFlag(Enm手相.居)
              && 喰位置 != 0
              && v前盤面[先位置] != Utl.盤駒CD変換(this)) {
                // A second Exc指手例外 case: the destination is not the previous position's 影位置,
                // Utl.自駒存在P is true there, the piece there lacks 中, the move is not 居, a '-'
                // square was given, and the piece there differs from this move's board code.
                throw new Exc指手例外($"{進行}");
            }
            //移動駒の駒属性を取得する
            if (手番 == Enm手番.攻番) {
                // 彼 flips whose piece moves: the attacker moving with 彼 gets 受方 and the defender
                // 攻方; the 中 bit is then copied from the piece definition.
                駒属性 = (手相2 == Enm手相2.彼) ? Enm駒属性.受方 : Enm駒属性.攻方;
            } else {
                駒属性 = (手相2 == Enm手相2.彼) ? Enm駒属性.攻方 : Enm駒属性.受方;
            }
            駒属性 |= a作品.駒適用辞書[駒CD].駒属性 & Enm駒属性.中;

            //移動駒の元位置候補を生成する
            int[] v元位置候補 = 元位置候補生成(a作品, 進行);

            // No board piece can reach the destination. A '同' with 成 or 生 is reported as an
            // exception; 居 keeps the piece in place; otherwise, except for a swap, the move is
            // treated as a drop even without 打.
            if (v元位置候補.Length == 0) {
                //移動元駒なし打診矛盾のとき作成指手を作って中断する
                if (v先表記 == "同" &&
                    Regex.IsMatch(v成生表記, "成|生"))
                    throw new Exception($"★詰手解析異常（移動元駒なし）...\r\n第{進行}手目 {a生指手}");
                //居指示で元位置が指定されていない場合、作品情報の「居」に従う
                if (手相.HasFlag(Enm手相.居)) { 
                    元位置 = 先位置;
                } else if (!手相2.HasFlag(Enm手相2.換)) {
                    元位置 = -1;
                }
            }


            //作成指手を得るために、指手の各要素を編集する
            string v彼 = 手相2.HasFlag(Enm手相2.彼) ? "v" : "";
            string v元駒 = a作品.駒適用辞書[駒CD].駒面;
            string v先 = $"{先位置}";
            // '同' is printed when the destination equals the previous one, that square held a
            // piece before the move and this is not a drop, or when it equals the previous move's
            // AC/RF rebirth square.
            if (先位置 == a前指手.先位置
              && v前盤面[先位置] != Enm駒CD.空
              && 元位置 != -1) {
                v先 = "同"; //「同」補正
            } else if ((a前指手.手相4 & Enm手相4.AC_RF) != 0
              && 先位置 == a前指手.復位置) {
                v先 = "同"; //「同」補正
            }
            // Example: with the previous destination 34, 喰位置 34 prints "同-", and 33 prints "33-".
            string v喰 = (喰位置 == 0) ? ""
                    : (喰位置 == a前指手.先位置) ? "同-"
                    : $"{喰位置}-";
            string v転 = 手相2.HasFlag(Enm手相2.転) ? "転" : "";
            string vRP = (vRP位置表記 != "") ? $"(+{vRP位置表記}{vRP駒表記})" : "";
            // A rebirth prints "/square piece"; a swap without 復位置 prints the origin with 復CD
            // instead.
            string v復 = 復位置 != 0 ? $"/{復位置}{a作品.駒適用辞書[復CD].駒面}"
                    : 手相2.HasFlag(Enm手相2.換) ? $"/{元位置}{a作品.駒適用辞書[復CD].駒面}" : "";
            string v影 = (影位置 == 0) ? "" : $"[I{影位置}]";

            //作成指手文字列を生成する
            if (元位置 == -1 && !手相.HasFlag(Enm手相.居)) {
                // A drop onto an occupied square raises Exc指手例外. 打 is printed only when a board
                // piece could also reach the square: with no candidate "55金", with one "55金打".
                if (Utl.駒存在P(v前盤面, 先位置))
                    throw new Exc指手例外($"{進行}");
                string v打 = (v元位置候補.Length == 0) ? "" : "打";
                正指手 = $"{v先}{v彼}{v元駒}{v打}{vRP}";

            } else if (手相2 == Enm手相2.換) {
                // A swap prints only destination, piece and the '/' part.
                正指手 = $"{v先}{v元駒}{v復}";

            } else if (伝統式不可P(a作品)) {

                // Without a traditional direction form the origin is written explicitly, so it
                // must be fixed first; 元位置 0 means no earlier step set it.
                if (元位置 == 0) {
                    元位置 = 元位置検索(v元位置候補, Enm手相3補足.跳なし);
                    // Same own-piece check as above, now with the origin known; a move whose
                    // origin equals its destination is exempt.
                    if (喰位置 != 0
                      && 先位置 != a作品.局面連[進行 - 1].影位置
                      && Utl.自駒存在P(v前盤面, 先位置, 手番, 手相2)
                      && !a作品.駒適用辞書[v前盤面[先位置]].駒属性.HasFlag(Enm駒属性.中)
                      && 先位置 != 元位置) { //空転でないとき
                        throw new Exc指手例外($"{進行}");
                    }
                }
                // A piece that can promote, moving without 成/生, gets 生 when origin or destination
                // lies in the zone: 段 <= 攻成段 for 攻, 段 >= 受成段 for 受. Example: 攻成段 3, 54 to 53 gives
                // 53 % 10 = 3, so 生 replaces 手相.
                if (a作品.成属性P(駒CD) && (手相 & Enm手相.成_生) == 0) {
                    if ((駒属性.HasFlag(Enm駒属性.攻) && (元位置 % 10 <= a作品.攻成段 || 先位置 % 10 <= a作品.攻成段))
                        || (駒属性.HasFlag(Enm駒属性.受) && (元位置 % 10 >= a作品.受成段 || 先位置 % 10 >= a作品.受成段))) {
                        手相 = Enm手相.生;
                    }
                }
                string v相 = (手相 == 0) ? "" : Enum.GetName(typeof(Enm手相), 手相);
                // Under 京都 the 手相 text becomes '>' plus the board face of the piece's 盤成CD, found
                // through two dictionary lookups; 王 and 玉 print nothing.
                if (a作品.条件.Contains("京都")) { //「京都」は転符号と手相符号の「生」を入れ替える
                    v相 = (駒CD == Enm駒CD.王 || 駒CD == Enm駒CD.玉) ? ""
                        : ">" + a作品.駒適用辞書[a作品.駒適用辞書[駒CD].盤成CD].盤駒面;
                }
                string v元 = $"({元位置})";
                // Explicit form: capture prefix, destination, 'v', piece, 手相, 転, "(origin)",
                // rebirth, 影 and RP parts, in that order.
                正指手 = $"{v喰}{v先}{v彼}{v元駒}{v相}{v転}{v元}{v復}{v影}{vRP}";

            } else {

                //候補が１つのとき方向、候補が２つ以上のとき方向に従って候補を絞り込み、最終元位置を確定する
                if (v元位置候補.Length == 1) {
                    // A single candidate needs no direction, so a direction read from the text is
                    // dropped and not printed.
                    元位置 = v元位置候補[0];
                    手相3 = Enm手相3.未; //値が入っていたときの対策
                } else if (手相.HasFlag(Enm手相.居)) {
                    //居指示はそのまま
                    if (喰位置 != 0) 元位置 = 先位置; //居指示で元位置が指定されていない場合、方向符号を付けない
                } else {
                    // Two or more candidates: 元位置検索 narrows them by the written direction, and
                    // a跳使用状況 lets 上 also require a straight or diagonal path.
                    元位置 = 元位置検索(v元位置候補, a跳使用状況);
                }
                // Repeats the own-piece check once the origin is known; a piece staying on its
                // square is exempt.
                if (喰位置 != 0
                  && 先位置 != a作品.局面連[進行 - 1].影位置
                  && Utl.自駒存在P(v前盤面, 先位置, 手番, 手相2)
                  && !a作品.駒適用辞書[v前盤面[先位置]].駒属性.HasFlag(Enm駒属性.中)
                  && 先位置 != 元位置) { //空転でないとき
                    throw new Exc指手例外($"{進行}");
                }

                //成れる駒が成段に関わり成生の指定がないときは「生」とする
                string v方 = (手相3 == 0) ? "" : Enum.GetName(typeof(Enm手相3), 手相3);
                // 元位置検索 and 方向編集 may have rewritten 手相3; 直上 prints as 直 and 直引 as 引.
                if (v方 == "直上") v方 = "直";
                else if (v方 == "直引") v方 = "引";
                if (a作品.成属性P(駒CD) && (手相 & Enm手相.成_生) == 0) {
                    if ((駒属性.HasFlag(Enm駒属性.攻) && (元位置 % 10 <= a作品.攻成段 || 先位置 % 10 <= a作品.攻成段))
                        || (駒属性.HasFlag(Enm駒属性.受) && (元位置 % 10 >= a作品.受成段 || 先位置 % 10 >= a作品.受成段)))
                        手相 = Enm手相.生;
                }
                string v相 = (手相 == 0) ? "" : Enum.GetName(typeof(Enm手相), 手相);
                if (a作品.条件.Contains("京都")) { //「京都」は転符号と手相符号の「生」を入れ替える
                    v相 = (駒CD == Enm駒CD.王 || 駒CD == Enm駒CD.玉) ? ""
                        : ">" + a作品.駒適用辞書[a作品.駒適用辞書[駒CD].盤成CD].盤駒面;
                }
                //作成指手文字列を生成する
                正指手 = $"{v喰}{v先}{v彼}{v元駒}{v方}{v相}{v転}{v復}{v影}{vRP}";
            }
        }

        //-----------------------------------------------------------
        //メソッド：伝統逆算棋譜の指手解析

        public void 伝統逆算解析(string a生指手, Cls指手 a前指手, Cls作品 a作品) {

            // There is no まで handling in this parser; only 中断 and '／' are special.
            if (a生指手 == "中断") {
                生指手 = $"中断 {進行 - 1}手目";
                正指手 = 生指手;
                手番 = Enm手番.中断;
                return;
            }

            Match v棋譜判定 = Regex.Match(a生指手, Re伝統逆算棋譜);

            // Non-matching text ends the record as 中断.
            if (!v棋譜判定.Success) {
                生指手 = $"中断 {進行 - 1}手目";
                正指手 = 生指手;
                手番 = Enm手番.中断;
                return;
            }
            // The pattern anchors only its first and last alternatives, so this comparison is what
            // rejects extra text.
            if (v棋譜判定.Value != a生指手) throw new Exception(
                $"★詰手解析異常（全体）...\r\n第{進行}手目 {a生指手}");

            // '／' separates the reverse part from the forward part and is stored with 手番 逆正.
            if (v棋譜判定.Groups[0].Value == "／") {
                生指手 = a生指手;
                正指手 = 生指手;
                手番 = Enm手番.逆正;
                return;
            }

            指手種 = Enm指手種.逆算;

            string v先表記 = v棋譜判定.Groups[1].Value;
            string v元駒表記 = v棋譜判定.Groups[2].Value;
            string v成生表記 = v棋譜判定.Groups[3].Value;
            string v移動先位置表記 = v棋譜判定.Groups[4].Value;
            string vX駒表記 = v棋譜判定.Groups[5].Value;
            string v復位置表記 = v棋譜判定.Groups[6].Value;
            string v復駒表記 = v棋譜判定.Groups[7].Value;
            string v持位置表記 = v棋譜判定.Groups[8].Value;
            string v持駒表記 = v棋譜判定.Groups[9].Value;

            生指手 = a生指手;
            // The reverse kind is passed to 途中手番 so the side is computed for a reverse move.
            手番 = a作品.途中手番(進行, a前指手, Enm指手種.逆算);

            // Board form when a destination is written, hand form when only the '持' piece is.
            if (v先表記 != "") {

                //移動先の位置を取得する
                if (v先表記 == "同") {
                    if (進行 <= 1) throw new Exception("★詰手解析異常（初手の「同」）...");
                    先位置 = a前指手.先位置;
                } else {
                    先位置 = int.Parse(v先表記);
                }

                //駒CDを取得する、誘導棋の場合もあるので調整する
                foreach (Cls駒適用 v駒 in a作品.指手駒連) {
                    if (v元駒表記 == v駒.駒面
                            || (v元駒表記[0] == '$' && v駒.駒属性.HasFlag(Enm駒属性.王) && v元駒表記.Substring(1) == v駒.駒面)) {
                        駒CD = v駒.駒CD;
                        break;
                    }
                }
                if (駒CD == 0) throw new Exception($"★詰手解析異常（駒異常）...\r\n第{進行}手目 {a生指手}");

                //移動先の成生を判定する、++棋譜対応
                if (v成生表記 == "生") {
                    // Only 生 is recorded; a written 成 leaves 手相 unset.
                    手相 = Enm手相.生;
                }

                //元位置指定のとき
                if (v移動先位置表記 != "") {
                    // Group 4 here is the square inside '(+…)'; it is stored directly as 元位置,
                    // which skips the candidate search at the end.
                    元位置 = int.Parse(v移動先位置表記);
                }

                //X駒指定のとき
                if (vX駒表記 != "") {
                    // 獲CD uses the same name rule as the moving piece and throws when nothing
                    // matches.
                    foreach (Cls駒適用 v駒 in a作品.指手駒連) {
                        if (vX駒表記 == v駒.駒面
                            || (vX駒表記[0] == '$' && v駒.駒属性.HasFlag(Enm駒属性.王) && vX駒表記.Substring(1) == v駒.駒面)) {
                            獲CD = v駒.駒CD;
                            break;
                        }
                    }
                    if (獲CD == 0) throw new Exception($"★詰手解析異常（獲駒異常）...\r\n第{進行}手目 {a生指手}");
                }

                //復活情報を取得する
                if (v復駒表記 != "") {
                    // Without its own square the rebirth uses 元位置 as parsed above, which is 0 when
                    // group 4 was empty.
                    if (v復位置表記 != "") {
                        復位置 = int.Parse(v復位置表記);
                    } else {
                        復位置 = 元位置;
                    }
                    foreach (Cls駒適用 v駒 in a作品.指手駒連) {
                        if (v駒.駒面 == v復駒表記
                            || (v復駒表記[0] == '$' && v駒.駒属性.HasFlag(Enm駒属性.王) && v復駒表記.Substring(1) == v駒.駒面)) {
                            復CD = v駒.駒CD;
                            break;
                        }
                    }
                    if (復CD == 0) throw new Exception($"★詰手解析異常（復活駒異常）...\r\n第{進行}手目 {a生指手}");

                    // Only アンチキルケ and PWC set 手相4 in this parser.
                    if (a作品.条件.Contains("アンチキルケ")) {
                        手相4 = Enm手相4.AC;
                    } else if (a作品.条件.Contains("PWC")) {
                        手相4 = Enm手相4.CX;
                    }
                }

            } else if (v持駒表記 != "") {

                //元位置指定のとき
                if (v持位置表記 != "") {
                    持位置 = int.Parse(v持位置表記);
                }

                //駒CDを取得する、誘導棋の場合もあるので調整する
                foreach (Cls駒適用 v駒 in a作品.指手駒連) {
                    if (v持駒表記 == v駒.駒面
                            || (v持駒表記[0] == '$' && v駒.駒属性.HasFlag(Enm駒属性.王) && v持駒表記.Substring(1) == v駒.駒面)) {
                        駒CD = v駒.駒CD;
                        break;
                    }
                }
                if (駒CD == 0) throw new Exception($"★詰手解析異常（駒異常）...\r\n第{進行}手目 {a生指手}");
            }

            //駒属性を取得する
            if (手番 == Enm手番.攻番) {
                // Same side rule as the forward parse; 手相2 is never set in this method, so 攻番
                // gives 攻方.
                駒属性 = (手相2 == Enm手相2.彼) ? Enm駒属性.受方 : Enm駒属性.攻方;
            } else {
                駒属性 = (手相2 == Enm手相2.彼) ? Enm駒属性.攻方 : Enm駒属性.受方;
            }
            駒属性 |= a作品.駒適用辞書[駒CD].駒属性 & Enm駒属性.中;

            // 元位置 0 means no square was written, which includes every hand-form move.
            if (元位置 == 0) { //候補を機械列挙しなければならないとき

                //移動駒の元位置候補を生成する
                int[] v元位置候補 = 元位置候補生成(a作品, 進行);

                //候補が１つのとき方向、候補が２つ以上のとき方向に従って候補を絞り込み、最終元位置を確定する
                if (v元位置候補.Length == 1) {
                    // With one candidate the return ends the method before 元位置検索.
                    元位置 = v元位置候補[0];
                    手相3 = Enm手相3.未; //値が入っていたときの対策
                    return;
                }
                // No direction is read in this parser, so with two or more candidates 元位置検索
                // records a branch in Cls異常指手.指手分岐連 and takes a provisional origin.
                元位置 = 元位置検索(v元位置候補, Enm手相3補足.跳なし);
            }
        }

        //-----------------------------------------------------------
        //メソッド：FmザShogi棋譜の指手解析

        public void Fmza指手解析(string a生指手, Cls指手 a前指手, Cls作品 a作品) {

            // With a reverse rule the ending counts reverse moves in a作品.指手連 and takes the rest as
            // forward moves: 進行 12 and 3 reverse moves give 12 - 2 - 3 = 7.
            if (a生指手.StartsWith("まで") || a生指手.StartsWith("迄")) {
                if (a作品.逆算ルール == "") {
                    int v進行 = 進行 - 1;
                    生指手 = Utl.まで編集(v進行, a作品.第2指定手数);
                } else {
                    int v逆算数 = a作品.指手連.Count(x => x.指手種 == Enm指手種.逆算);
                    int v正算数 = 進行 - 2 - v逆算数;
                    生指手 = Utl.逆算まで編集(v逆算数, v正算数);
                }
                正指手 = 生指手;
                手番 = Enm手番.まで;
                return;
            }

            if (a生指手 == "中断") {
                生指手 = $"中断 {進行 - 1}手目";
                正指手 = 生指手;
                手番 = Enm手番.中断;
                return;
            }

            Match v棋譜判定 = Regex.Match(a生指手, ReFmza棋譜);

            if (!v棋譜判定.Success) {
                生指手 = $"中断 {進行 - 1}手目";
                正指手 = 生指手;
                手番 = Enm手番.中断;
                return;
            }
            if (v棋譜判定.Value != a生指手) throw new Exception(
                $"★詰手解析異常（全体）...\r\n第{進行}手目 {a生指手}");

            string v先表記 = v棋譜判定.Groups[1].Value;
            string v喰表記 = v棋譜判定.Groups[2].Value;
            string v彼表記 = v棋譜判定.Groups[3].Value.ToLower();
            string v駒表記 = v棋譜判定.Groups[4].Value;
            // Piece name after '>', stored as 変CD.
            string v変動表記 = v棋譜判定.Groups[5].Value;
            // The whole tail after the piece; its leading text decides 手相 below.
            string v手相表記 = v棋譜判定.Groups[6].Value;
            string v成生表記 = v棋譜判定.Groups[7].Value;
            string v転表記 = v棋譜判定.Groups[8].Value;
            string v元位置表記 = v棋譜判定.Groups[9].Value;
            string v復位置表記 = v棋譜判定.Groups[11].Value;
            string v復駒表記 = v棋譜判定.Groups[12].Value;
            // Bare '/' square and piece, the swap form.
            string v換位置表記 = v棋譜判定.Groups[13].Value;
            string v換駒表記 = v棋譜判定.Groups[14].Value;
            string v影位置表記 = v棋譜判定.Groups[15].Value;
            string vRP位置表記 = v棋譜判定.Groups[16].Value;
            string vRP駒表記 = v棋譜判定.Groups[17].Value;

            生指手 = a生指手;
            手番 = a作品.途中手番(進行, a前指手, Enm指手種.通常);

            //移動先の位置を取得する
            if (v先表記 == "") throw new Exception($"★詰手解析異常（移動先なし）...\r\n第{進行}手目 {a生指手}");
            // The '持<' and '／' alternatives leave group 1 empty and were rejected just above; '同'
            // then reuses the previous destination.
            if (v先表記 == "同") {
                if (進行 <= 1) throw new Exception("★詰手解析異常（初手の「同」）...");
                先位置 = a前指手.先位置;
            } else {
                先位置 = int.Parse(v先表記.Substring(0, 2));
            }

            //喰駒を伴う場合は元の移動先位置を喰位置に記録し、その後移動先位置を取得する
            if (v喰表記 != "") {
                喰位置 = 先位置;
                // "NN-MM": NN becomes 喰位置 and MM 先位置, as in the traditional form.
                先位置 = int.Parse(v喰表記);
            }

            //駒CDを取得する、誘導棋の場合もあるので調整する
            foreach (Cls駒適用 v駒 in a作品.指手駒連) {
                if (v駒表記 == v駒.駒面
              || (v駒表記[0] == '$' && v駒.駒属性.HasFlag(Enm駒属性.王) && v駒表記.Substring(1) == v駒.駒面)) {
                    駒CD = v駒.駒CD;
                    break;
                }
            }
            if (駒CD == 0) throw new Exception($"★詰手解析異常（駒異常）...\r\n第{進行}手目 {a生指手}");

            //変CDを取得する
            if (v変動表記 != "") {
                // 変CD accepts only exact 駒面 names, without the '$' form.
                foreach (Cls駒適用 v駒 in a作品.指手駒連) {
                    if (v変動表記 == v駒.駒面) {
                        変CD = v駒.駒CD;
                        break;
                    }
                }
                if (変CD == 0) throw new Exception($"★詰手解析異常（変駒異常）...\r\n第{進行}手目 {a生指手}");
            }

            //手相を判定する
            if (v手相表記 == "打") {
                // The first matching case decides 手相: 打, the bare 居 forms (which also set 元位置 to
                // 先位置), the 居 forms followed by '<' (whose origin comes from group 9 below), and
                // finally 成 or 生. "34金成<44" has the tail "成<44" and ends at 成.
                手相 = Enm手相.打;
                元位置 = -1;

            } else if (v手相表記 == "居") {
                手相 = Enm手相.居;
                元位置 = 先位置;

            } else if (v手相表記 == "居成") {
                手相 = Enm手相.居成;
                元位置 = 先位置;

            } else if (v手相表記 == "居転") {
                手相 = Enm手相.居;
                元位置 = 先位置;
                手相2 = Enm手相2.転;

            } else if (v手相表記.StartsWith("居<")) {
                手相 = Enm手相.居;

            } else if (v手相表記.StartsWith("居成<")) {
                手相 = Enm手相.居成;

            } else if (v手相表記.StartsWith("居生<")) {
                手相 = Enm手相.居生;

            } else if (v成生表記 == "成") {
                手相 = Enm手相.成;

            } else if (v成生表記 == "生") {
                手相 = Enm手相.生;

            }
            // Example "34-35金<35": 喰位置 34, 先位置 35 and an origin equal to the '-' square, so the
            // piece did not move and 居 is added.
            if (!手相.HasFlag(Enm手相.居)) {
                if (v喰表記 != "" && v元位置表記 == v喰表記)
                    手相 |= Enm手相.居;
            }

            //反転移動かを判定する
            if (v転表記 == "転")
                手相2 = Enm手相2.転;
            else if (v彼表記 == "v")
                手相2 = Enm手相2.彼;

            //元位置を取得する
            if (v元位置表記 != "") {
                if (v元位置表記.StartsWith(">")) {
                    // '>' before the origin marks a swap; the partner is the same piece, with 王
                    // and 玉 exchanged.
                    手相2 = Enm手相2.換;
                    元位置 = int.Parse(v元位置表記.Substring(1));
                    if (駒CD == Enm駒CD.王) {
                        復CD = Enm駒CD.玉;
                    } else if (駒CD == Enm駒CD.玉) {
                        復CD = Enm駒CD.王;
                    } else {
                        復CD = 駒CD;
                    }

                } else {
                    元位置 = int.Parse(v元位置表記);
                }
            }

            //狂ったるち棋譜のとき
            if (v換位置表記 != "") {
                // The bare '/' form is also a swap: its square becomes 元位置 and its piece 復CD. An
                // unknown name leaves 復CD at 0 without an exception.
                手相2 = Enm手相2.換;
                元位置 = int.Parse(v換位置表記);
                foreach (Cls駒適用 v駒 in a作品.指手駒連) {
                    if (v換駒表記 == v駒.駒面
                        || (v換駒表記[0] == '$' && v駒.駒属性.HasFlag(Enm駒属性.王) && v換駒表記.Substring(1) == v駒.駒面)) {
                        復CD = v駒.駒CD;
                        break;
                    }
                }
            }

            //復活情報を取得する
            if (v復駒表記 != "") {
                // Without its own square the rebirth uses 元位置 as set above, which is -1 for 打.
                if (v復位置表記 == "") {
                    復位置 = 元位置;
                } else {
                    復位置 = int.Parse(v復位置表記);
                }
                    
                foreach (Cls駒適用 v駒 in a作品.指手駒連) {
                    if (v駒.駒面 == v復駒表記
                        || (v復駒表記[0] == '$' && v駒.駒属性.HasFlag(Enm駒属性.王) && v復駒表記.Substring(1) == v駒.駒面)) {
                        復CD = v駒.駒CD;
                        break;
                    }
                }
                if (復CD == 0) throw new Exception($"★詰手解析異常（復活駒異常）...\r\n第{進行}手目 {a生指手}");

                // アンチキルケ is again tested before キルケ, since Contains("キルケ") also matches it.
                if (a作品.条件.Contains("アンチキルケ")) {
                    手相4 = Enm手相4.AC;
                } else if (a作品.条件.Contains("キルケ")) {
                    手相4 = Enm手相4.CC;
                } else if (a作品.条件.Contains("PWC")) {
                    手相4 = Enm手相4.CX;
                } else if (a作品.条件.Contains("ライフル")) {
                    手相4 = Enm手相4.RF;
                }
            }
            if (v先表記 == "同" && (a前指手.手相4 & Enm手相4.AC_RF) != 0 && a前指手.復位置 != 0)
                先位置 = a前指手.復位置;

            if (v影位置表記 != "") {
                影位置 = int.Parse(v影位置表記);
            }

            if (vRP位置表記 != "") {
                RP位置 = int.Parse(vRP位置表記);
                foreach (Cls駒適用 v駒 in a作品.指手駒連) {
                    if (vRP駒表記 == v駒.駒面) {
                        if (手番 == Enm手番.攻番)
                            RPCD = Utl.盤受駒CD変換(v駒.駒CD);
                        else
                            RPCD = Utl.盤攻駒CD変換(v駒.駒CD);
                        break;
                    }
                }
            }

            //移動駒の駒属性を取得する
            if (手番 == Enm手番.攻番) {
                駒属性 = (手相2 == Enm手相2.彼) ? Enm駒属性.受方 : Enm駒属性.攻方;
            } else {
                駒属性 = (手相2 == Enm手相2.彼) ? Enm駒属性.攻方 : Enm駒属性.受方;
            }
            駒属性 |= a作品.駒適用辞書[駒CD].駒属性 & Enm駒属性.中;

            // Only forward records get a rebuilt 正指手; with a reverse rule it keeps the value the
            // constructor set.
            if (a作品.逆算ルール == "") { //正算棋譜のとき
                //移動駒の元位置候補を生成する
                int[] v元位置候補 = 元位置候補生成(a作品, 進行).Where(x => x != 元位置).ToArray();

                //作成指手を得るために、指手の各要素を編集する
                string v彼 = 手相2.HasFlag(Enm手相2.彼) ? "v" : "";
                // v元位置候補 excludes 元位置, so it lists only other pieces that could also reach:
                // candidates {24, 44} with origin 24 leave {44}.
                string v元駒 = a作品.駒適用辞書[駒CD].駒面;
                string v先 = $"{先位置}";
                if (先位置 == a前指手.先位置
                  && a作品.局面連[進行 - 1].盤面[先位置] != Enm駒CD.空
                  && 元位置 != -1) {
                    v先 = "同"; //「同」補正
                } else if ((a前指手.手相4 & Enm手相4.AC_RF) != 0
                  && 先位置 == a前指手.復位置) {
                    v先 = "同"; //「同」補正
                }
                string v喰 = (喰位置 == 0) ? ""
                        : (喰位置 == a前指手.先位置) ? "同-"
                        : $"{喰位置}-";
                Enm手相 v手相 = 手相;
                string v転 = 手相2.HasFlag(Enm手相2.転) ? "転" : "";
                string v復 = 復位置 != 0 ? $"/{復位置}{a作品.駒適用辞書[復CD].駒面}"
                        : 手相2.HasFlag(Enm手相2.換) ? $"/{元位置}{a作品.駒適用辞書[復CD].駒面}" : "";
                string v影 = (影位置 == 0) ? "" : $"[I{影位置}]";
                string vRP = (vRP位置表記 != "") ? $"(+{vRP位置表記}{vRP駒表記})" : "";
                // '>' plus the face of 変CD, or nothing.
                string v変 = (変CD == 0) ? "" : $">{a作品.駒適用辞書[変CD].駒面}";

                //作成指手文字列を生成する
                if (伝統式不可P(a作品)) {
                    // Explicit form: 打 for a drop, otherwise the 手相 name and "(origin)".
                    string v相 = (元位置 == -1) ? "打"
                        : (v手相 == 0) ? "" : Enum.GetName(typeof(Enm手相), v手相);
                    string v元 = (元位置 == -1) ? "" : $"({元位置})";
                    正指手 = $"{v喰}{v先}{v彼}{v元駒}{v相}{v転}{v元}{v変}{v復}{v影}{vRP}";
                    return;

                }
                // 打 is printed only when another board piece could also reach the square.
                if (元位置 == -1) {
                    string v打 = (v元位置候補.Length == 0) ? "" : "打";
                    正指手 = $"{v先}{v彼}{v元駒}{v打}{vRP}";

                } else if (手相2 == Enm手相2.換) {
                    正指手 = $"{v先}{v元駒}{v復}";

                } else {
                    // 方向編集 returns either a direction word or "(NN)" when no direction separates
                    // the pieces; "(NN)" goes after 転 and is final.
                    string v方向 = (v元位置候補.Length == 0) ? "" : 方向編集(v元位置候補);
                    string v相 = (v手相 == 0) ? "" : Enum.GetName(typeof(Enm手相), v手相);
                    if (Regex.IsMatch(v方向, @"\(\d\d\)")) {
                        正指手 = $"{v喰}{v先}{v彼}{v元駒}{v相}{v転}{v方向}{v変}{v復}{v影}{vRP}";
                        return;
                    }
                    正指手 = $"{v喰}{v先}{v彼}{v元駒}{v方向}{v相}{v転}{v変}{v復}{v影}{vRP}";

                    //作成指手を伝統式で解析し直して元位置が一致しないときは元位置を明示する
                    if (a作品.逆算ルール == "") {
                        // A throwaway record with the same 進行 re-reads 正指手 as traditional
                        // notation; an exception sets its 元位置 to 0. Either failure or a different
                        // origin switches to the explicit "(NN)" form. The re-read can add entries
                        // to the shared Cls異常指手.指手分岐連 through 元位置検索.
                        Cls指手 v指手候補 = new(正指手, 進行);
                        try {
                            v指手候補.伝統指手解析(正指手, a前指手, a作品, false, Enm手相3補足.跳なし);
                        } catch {
                            v指手候補.元位置 = 0;
                        }
                        if (v指手候補.元位置 != 元位置) {
                            正指手 = $"{v喰}{v先}{v彼}{v元駒}{v相}{v転}{v変}({元位置}){v復}{v影}{vRP}";
                        }
                    }
                }
            }
        }

        //-----------------------------------------------------------
        //メソッド：Fm/FmザShogi系逆算棋譜の指手解析

        public void Fmza逆算解析(string a生指手, Cls指手 a前指手, Cls作品 a作品) {
            // Same steps as 伝統逆算解析 with ReFmza逆算棋譜 group numbers, but without a candidate search:
            // 元位置 stays as written, or 0.
            if (a生指手 == "中断") {
                生指手 = $"中断 {進行 - 1}手目";
                正指手 = 生指手;
                手番 = Enm手番.中断;
                return;
            }

            //逆算棋譜を解析する
            Match v棋譜判定 = Regex.Match(a生指手, ReFmza逆算棋譜);

            if (!v棋譜判定.Success) {
                生指手 = $"中断 {進行 - 1}手目";
                正指手 = 生指手;
                手番 = Enm手番.中断;
                return;
            }
            if (v棋譜判定.Value != a生指手) throw new Exception(
                $"★詰手解析異常（全体）...\r\n第{進行}手目 {a生指手}");

            if (v棋譜判定.Groups[0].Value == "／") {
                生指手 = a生指手;
                正指手 = 生指手;
                手番 = Enm手番.逆正;
                return;
            }

            指手種 = Enm指手種.逆算;

            string v先表記 = v棋譜判定.Groups[1].Value;
            string v元駒表記 = v棋譜判定.Groups[2].Value;
            string v成生表記 = v棋譜判定.Groups[3].Value;
            string v移動先位置表記 = v棋譜判定.Groups[4].Value;
            string vX駒表記 = v棋譜判定.Groups[5].Value;
            string v復位置表記 = v棋譜判定.Groups[6].Value;
            string v復駒表記 = v棋譜判定.Groups[7].Value;
            // Here group 8 is the piece and 9 the square, the reverse of Re伝統逆算棋譜.
            string v持駒表記 = v棋譜判定.Groups[8].Value;
            string v持位置表記 = v棋譜判定.Groups[9].Value;

            生指手 = a生指手;
            手番 = a作品.途中手番(進行, a前指手, Enm指手種.逆算);

            if (v先表記 != "") {

                //移動先の位置を取得する
                if (v先表記 == "同") {
                    if (進行 <= 1) throw new Exception("★詰手解析異常（初手の「同」）...");
                    先位置 = a前指手.先位置;
                } else {
                    先位置 = int.Parse(v先表記);
                }

                //駒CDを取得する、誘導棋の場合もあるので調整する
                foreach (Cls駒適用 v駒 in a作品.指手駒連) {
                    if (v元駒表記 == v駒.駒面
                            || (v元駒表記[0] == '$' && v駒.駒属性.HasFlag(Enm駒属性.王) && v元駒表記.Substring(1) == v駒.駒面)) {
                        駒CD = v駒.駒CD;
                        break;
                    }
                }
                if (駒CD == 0) throw new Exception($"★詰手解析異常（駒異常）...\r\n第{進行}手目 {a生指手}");

                //移動先の成生を判定する、++棋譜対応
                if (v成生表記 == "生") {
                    手相 = Enm手相.生;
                }

                //元位置指定のとき
                if (v移動先位置表記 != "") {
                    // The square after '<' is stored as the origin.
                    元位置 = int.Parse(v移動先位置表記);
                }

                //X駒指定のとき
                if (vX駒表記 != "") {
                    foreach (Cls駒適用 v駒 in a作品.指手駒連) {
                        if (vX駒表記 == v駒.駒面
                            || (vX駒表記[0] == '$' && v駒.駒属性.HasFlag(Enm駒属性.王) && vX駒表記.Substring(1) == v駒.駒面)) {
                            獲CD = v駒.駒CD;
                            break;
                        }
                    }
                    if (獲CD == 0) throw new Exception($"★詰手解析異常（獲駒異常）...\r\n第{進行}手目 {a生指手}");
                }

                //復活情報を取得する
                if (v復駒表記 != "") {
                    if (v復位置表記 != "") {
                        復位置 = int.Parse(v復位置表記);
                    } else {
                        // Without its own square the rebirth uses the '<' square, or 0 if none was
                        // written.
                        復位置 = 元位置;
                    }
                    foreach (Cls駒適用 v駒 in a作品.指手駒連) {
                        if (v駒.駒面 == v復駒表記
                            || (v復駒表記[0] == '$' && v駒.駒属性.HasFlag(Enm駒属性.王) && v復駒表記.Substring(1) == v駒.駒面)) {
                            復CD = v駒.駒CD;
                            break;
                        }
                    }
                    if (復CD == 0) throw new Exception($"★詰手解析異常（復活駒異常）...\r\n第{進行}手目 {a生指手}");

                    if (a作品.条件.Contains("アンチキルケ")) {
                        手相4 = Enm手相4.AC;
                    } else if (a作品.条件.Contains("PWC")) {
                        手相4 = Enm手相4.CX;
                    }
                }

            } else if (v持駒表記 != "") {

                //駒CDを取得する、誘導棋の場合もあるので調整する
                foreach (Cls駒適用 v駒 in a作品.指手駒連) {
                    if (v持駒表記 == v駒.駒面
                            || (v持駒表記[0] == '$' && v駒.駒属性.HasFlag(Enm駒属性.王) && v持駒表記.Substring(1) == v駒.駒面)) {
                        駒CD = v駒.駒CD;
                        break;
                    }
                }
                if (駒CD == 0) throw new Exception($"★詰手解析異常（駒異常）...\r\n第{進行}手目 {a生指手}");

                //元位置指定のとき
                if (v持位置表記 != "") {
                    持位置 = int.Parse(v持位置表記);
                }
            }

            //駒属性を取得する
            if (手番 == Enm手番.攻番) {
                駒属性 = (手相2 == Enm手相2.彼) ? Enm駒属性.受方 : Enm駒属性.攻方;
            } else {
                駒属性 = (手相2 == Enm手相2.彼) ? Enm駒属性.攻方 : Enm駒属性.受方;
            }
            駒属性 |= a作品.駒適用辞書[駒CD].駒属性 & Enm駒属性.中;
        }

        //-----------------------------------------------------------
        //メソッド：Fm系棋譜の指手解析

        public void Fm指手解析(string a生指手, Cls指手 a前指手, Cls作品 a作品) {

            if (a生指手.StartsWith("まで") || a生指手.StartsWith("迄")) {
                生指手 = Utl.まで編集(進行 - 1, a作品.第2指定手数);
                正指手 = 生指手;
                手番 = Enm手番.まで;
                return;
            }

            if (a生指手 == "中断") {
                生指手 = $"中断 {進行 - 1}手目";
                正指手 = 生指手;
                手番 = Enm手番.中断;
                return;
            }

            Match v棋譜判定 = Regex.Match(a生指手, ReFm棋譜);

            if (!v棋譜判定.Success) {
                生指手 = $"中断 {進行 - 1}手目";
                正指手 = 生指手;
                手番 = Enm手番.中断;
                return;
            }
            if (v棋譜判定.Value != a生指手) throw new Exception(
                $"★詰手解析異常（全体）...\r\n第{進行}手目 {a生指手}");

            生指手 = a生指手;
            手番 = a作品.途中手番(進行, a前指手, Enm指手種.通常);

            string v先表記 = v棋譜判定.Groups[1].Value;
            string v喰表記 = v棋譜判定.Groups[2].Value;
            string v彼表記 = v棋譜判定.Groups[3].Value.ToLower();
            string v駒表記 = v棋譜判定.Groups[4].Value;
            string v成生表記 = v棋譜判定.Groups[5].Value;
            string v転表記 = v棋譜判定.Groups[6].Value;
            string v元位置表記 = v棋譜判定.Groups[7].Value;
            string v復位置表記 = v棋譜判定.Groups[8].Value;
            string v復駒表記 = v棋譜判定.Groups[9].Value;
            string v持駒表記 = v棋譜判定.Groups[10].Value;
            string v影位置表記 = v棋譜判定.Groups[11].Value;

            //移動先の位置を取得する
            if (v先表記 == "同") {
                if (進行 <= 1) throw new Exception("★詰手解析異常（初手の「同」）...");
                先位置 = a前指手.先位置;
            } else {
                // Digits only; a trailing 同 is dropped.
                先位置 = int.Parse(v先表記.Substring(0, 2));
            }

            //喰駒を伴う場合は元の移動先位置を喰位置に記録し、その後移動先位置を取得する
            if (v喰表記 != "") {
                喰位置 = 先位置;
                先位置 = int.Parse(v喰表記);
            }

            //駒CDを取得する、誘導棋の場合もあるので調整する
            foreach (Cls駒適用 v駒 in a作品.指手駒連) {
                if (v駒表記 == v駒.駒面
              || (v駒表記[0] == '$' && v駒.駒属性.HasFlag(Enm駒属性.王) && v駒表記.Substring(1) == v駒.駒面)) {
                    駒CD = v駒.駒CD;
                    break;
                }
            }
            if (駒CD == 0) throw new Exception($"★詰手解析異常（駒異常）...\r\n第{進行}手目 {a生指手}");

            //移動先の成生を判定する
            if (v成生表記 == "成") {
                // Only 成 is read from group 5; 生 comes only from the implicit rule further down.
                手相 = Enm手相.成;
            }

            //反転移動かを判定する
            if (v転表記 == "転")
                手相2 |= Enm手相2.転;
            else if (v彼表記 == "v")
                手相2 = Enm手相2.彼;

            //元位置指定のとき
            if (v元位置表記 != "") {
                // The origin in parentheses is stored directly.
                元位置 = int.Parse(v元位置表記);
            }

            //持駒使用のとき
            if (v持駒表記 == "打") {
                // 打 sets a drop; 合 in the same group sets nothing, so 元位置 stays 0 for it.
                手相 = Enm手相.打;
                元位置 = -1;
            }

            //復活情報を取得する
            if (v復位置表記 != "") {

                復位置 = int.Parse(v復位置表記);
                if (v復駒表記 == "") throw new Exception($"★詰手解析異常（復活駒なし）...\r\n第{進行}手目 {a生指手}");
                foreach (Cls駒適用 v駒 in a作品.指手駒連) {
                    if (v駒.駒面 == v復駒表記
                        || (v復駒表記[0] == '$' && v駒.駒属性.HasFlag(Enm駒属性.王) && v復駒表記.Substring(1) == v駒.駒面)) {
                        復CD = v駒.駒CD;
                        break;
                    }
                }
                if (復CD == 0) throw new Exception($"★詰手解析異常（復活駒異常）...\r\n第{進行}手目 {a生指手}");

                // Same rebirth conditions as the traditional parser, including the Messigny swap.
                if (a作品.条件.Contains("アンチキルケ")) {
                    手相4 = Enm手相4.AC;
                } else if (a作品.条件.Contains("キルケ")) {
                    手相4 = Enm手相4.CC;
                } else if (a作品.条件.Contains("PWC")) {
                    手相4 = Enm手相4.CX;
                } else if (a作品.条件.Contains("Messigny")) {
                    手相2 = Enm手相2.換;
                    元位置 = 復位置;
                    復位置 = 0;
                } else if (a作品.条件.Contains("ライフル")) {
                    手相4 = Enm手相4.RF;
                }
            }
            if (v先表記 == "同" && (a前指手.手相4 & Enm手相4.AC_RF) != 0 && a前指手.復位置 != 0)
                先位置 = a前指手.復位置;

            if (v影位置表記 != "") {
                影位置 = int.Parse(v影位置表記);
            }

            //移動駒の駒属性を取得する
            if (手番 == Enm手番.攻番) {
                駒属性 = (手相2 == Enm手相2.彼) ? Enm駒属性.受方 : Enm駒属性.攻方;
            } else {
                駒属性 = (手相2 == Enm手相2.彼) ? Enm駒属性.攻方 : Enm駒属性.受方;
            }
            駒属性 |= a作品.駒適用辞書[駒CD].駒属性 & Enm駒属性.中;

            //移動駒の元位置候補を生成する
            int[] v元位置候補 = 元位置候補生成(a作品, 進行).Where(x => x != 元位置).ToArray();

            //作成指手を得るために、指手の各要素を編集する
            string v彼 = 手相2.HasFlag(Enm手相2.彼) ? "v" : "";
            string v元駒 = a作品.駒適用辞書[駒CD].駒面;
            string v先 = $"{先位置}";
            if (先位置 == a前指手.先位置
              && a作品.局面連[進行 - 1].盤面[先位置] != Enm駒CD.空
              && 元位置 != -1) {
                v先 = "同"; //「同」補正
            } else if ((a前指手.手相4 & Enm手相4.AC_RF) != 0
              && 先位置 == a前指手.復位置) {
                v先 = "同"; //「同」補正
            }
            string v喰 = (喰位置 == 0) ? ""
                    : (喰位置 == a前指手.先位置) ? "同-"
                    : $"{喰位置}-";
            string v転 = 手相2.HasFlag(Enm手相2.転) ? "転" : "";
            string v復 = 復位置 != 0 ? $"/{復位置}{a作品.駒適用辞書[復CD].駒面}"
                    : 手相2.HasFlag(Enm手相2.換) ? $"/{元位置}{a作品.駒適用辞書[復CD].駒面}" : "";
            string v影 = (影位置 == 0) ? "" : $"[I{影位置}]";

            //作成指手文字列を生成する
            if (元位置 == -1) {
                string v打 = (v元位置候補.Length == 0) ? "" : "打";
                正指手 = $"{v先}{v彼}{v元駒}{v打}";

            } else if (手相2 == Enm手相2.換) {
                正指手 = $"{v先}{v元駒}{v復}";

            } else if (v元位置候補.Length == 0) {
                // No other piece could reach the square, so no direction is printed; 元位置 still 0,
                // as for the 合 form, becomes -1, and a written origin is kept.
                元位置 = (元位置 == 0) ? -1 : 元位置; //指定黙殺
                string v手相 = (手相 == 0) ? "" : Enum.GetName(typeof(Enm手相), 手相);
                正指手 = $"{v喰}{v先}{v彼}{v元駒}{v手相}{v転}{v復}{v影}";

            } else if (伝統式不可P(a作品)) {
                // Explicit form, with the implicit 生 rule applied first.
                if (a作品.成属性P(駒CD) && (手相 & Enm手相.成_生) == 0) {
                    if ((駒属性.HasFlag(Enm駒属性.攻) && (元位置 % 10 <= a作品.攻成段 || 先位置 % 10 <= a作品.攻成段))
                        || (駒属性.HasFlag(Enm駒属性.受) && (元位置 % 10 >= a作品.受成段 || 先位置 % 10 >= a作品.受成段))) {
                        手相 = Enm手相.生;
                    }
                }
                string v手相 = (手相 == 0) ? "" : Enum.GetName(typeof(Enm手相), 手相);
                string v元 = $"({元位置})";
                正指手 = $"{v喰}{v先}{v彼}{v元駒}{v手相}{v転}{v元}{v復}{v影}";

            } else {
                string v方向 = (v元位置候補.Length == 0) ? "" : 方向編集(v元位置候補);
                if (a作品.成属性P(駒CD) && (手相 & Enm手相.成_生) == 0) {
                    if ((駒属性.HasFlag(Enm駒属性.攻) && (元位置 % 10 <= a作品.攻成段 || 先位置 % 10 <= a作品.攻成段))
                        || (駒属性.HasFlag(Enm駒属性.受) && (元位置 % 10 >= a作品.受成段 || 先位置 % 10 >= a作品.受成段))) {
                        手相 = Enm手相.生;
                    }
                }
                string v手相 = (手相 == 0) ? "" : Enum.GetName(typeof(Enm手相), 手相);
                // A "(NN)" result means no direction separates the pieces, so the origin is
                // printed and the text is final.
                if (Regex.IsMatch(v方向, @"\(\d\d\)")) {
                    正指手 = $"{v喰}{v先}{v彼}{v元駒}{v手相}{v転}{v方向}{v復}{v影}";
                    return;
                }
                正指手 = $"{v喰}{v先}{v彼}{v元駒}{v方向}{v手相}{v転}{v復}{v影}";

                //作成指手を伝統式で解析し直して元位置が一致しないときは元位置を明示する
                Cls指手 v指手候補 = new(正指手, 進行);
                // Read-back check as in Fmza指手解析: an exception or a different origin falls back to
                // the explicit "(NN)" form.
                try {
                    v指手候補.伝統指手解析(正指手, a前指手, a作品, false, Enm手相3補足.跳なし);
                } catch {
                    v指手候補.元位置 = 0;
                }
                if (v指手候補.元位置 != 元位置) {
                    正指手 = $"{v喰}{v先}{v彼}{v元駒}{v手相}{v転}({元位置}){v復}{v影}";
                }
            }
        }

        //-----------------------------------------------------------
        //メソッド：将棋ＤＢ３直エンコード、新Fm系棋譜の指手解析  

        public void Nfm指手解析(string a生指手, Cls指手 a前指手, Cls作品 a作品) {

            if (a生指手.StartsWith("まで") || a生指手.StartsWith("迄")) {
                生指手 = Utl.まで編集(進行 - 1, a作品.第2指定手数);
                正指手 = 生指手;
                手番 = Enm手番.まで;
                return;
            }

            if (a生指手 == "中断") {
                生指手 = $"中断 {進行 - 1}手目";
                正指手 = 生指手;
                手番 = Enm手番.中断;
                return;
            }

            Match v棋譜判定 = Regex.Match(a生指手, ReNfm棋譜);
            if (!v棋譜判定.Success) {
                生指手 = $"中断 {進行 - 1}手目";
                正指手 = 生指手;
                手番 = Enm手番.中断;
                return;
            }
            if (v棋譜判定.Value != a生指手) throw new Exception(
                $"★詰手解析異常（全体）...\r\n第{進行}手目 {a生指手}");

            // Group 3 is the piece after '=', group 4 after 'x', and group 5 the '<' or '/' square
            // with its sign.
            string v先表記 = v棋譜判定.Groups[1].Value;
            string v駒表記 = v棋譜判定.Groups[2].Value;
            string v成表記 = v棋譜判定.Groups[3].Value;
            string v変表記 = v棋譜判定.Groups[4].Value;
            string v元位置表記 = v棋譜判定.Groups[5].Value;

            生指手 = a生指手;
            手番 = a作品.途中手番(進行, a前指手, Enm指手種.通常);

            if (v先表記 == "同") {
                if (進行 <= 1) throw new Exception("★詰手解析異常（初手の「同」）...");
                先位置 = a前指手.先位置;
            } else {
                先位置 = int.Parse(v先表記.Substring(0, 2));
            }
            //移動駒の種別CDを取得する
            foreach (Cls駒適用 v駒 in a作品.指手駒連) {
                // Exact 駒面 match only; the '$' form is not accepted here.
                if (v駒.駒面 == v駒表記) {
                    駒CD = v駒.駒CD;
                    break;
                }
            }
            if (駒CD == 0) throw new Exception($"★詰手解析異常（駒異常）...\r\n第{進行}手目 {a生指手}");

            //玉王は敵味方視点の指定に合わせて調整する
            if (駒CD == Enm駒CD.玉 && 手番 == Enm手番.攻番) {
                // 王 and 玉 follow the side to move: the attacker's piece becomes 王 and the
                // defender's 玉, whichever was written.
                駒CD = Enm駒CD.王;
            } else if (駒CD == Enm駒CD.王 && 手番 == Enm手番.受番) {
                駒CD = Enm駒CD.玉;
            }

            // The '=' piece is looked up only to reject an unknown name; what is kept is 手相 成.
            Enm駒CD v成CD = Enm駒CD.未;
            if (v成表記 != "") {
                foreach (Cls駒適用 v駒 in a作品.指手駒連) {
                    if (v駒.駒面 == v成表記) {
                        v成CD = v駒.駒CD;
                        break;
                    }
                }
                if (v成CD == 0) throw new Exception($"★詰手解析異常（成駒異常）...\r\n第{進行}手目 {a生指手}");
                手相 = Enm手相.成;
            }
            Enm駒CD v変CD = Enm駒CD.未;
            // The 'x' piece is used only under PWC, where it becomes 復CD.
            if (v変表記 != "") {
                foreach (Cls駒適用 v駒 in a作品.指手駒連) {
                    if (v駒.駒面 == v変表記) {
                        v変CD = v駒.駒CD;
                        break;
                    }
                }
                if (v変CD == 0) throw new Exception($"★詰手解析異常（獲駒異常）...\r\n第{進行}手目 {a生指手}");
            }

            //指手の元位置から元位置候補を作る
            if (v元位置表記 == "") {
                // No square means a drop.
                手相 = Enm手相.打;
                元位置 = -1;
            } else {
                // The first character is the sign: "<44" and "/44" both give 元位置 44, and '/' also
                // copies it to 復位置; under PWC 手相4 becomes CX and 復CD the 'x' piece.
                char v判定字 = v元位置表記[0];
                string v位置文字列 = v元位置表記.Substring(1);
                元位置 = int.Parse(v位置文字列);
                if (v判定字 == '/') { //狂棋を視野に入れる
                    復位置 = 元位置;
                    if (a作品.条件.Contains("PWC")) {
                        手相4 = Enm手相4.CX;
                        復CD = v変CD;
                    }
                }
            }

            if (手番 == Enm手番.攻番) {
                駒属性 = (手相2 == Enm手相2.彼) ? Enm駒属性.受方 : Enm駒属性.攻方;
            } else {
                駒属性 = (手相2 == Enm手相2.彼) ? Enm駒属性.攻方 : Enm駒属性.受方;
            }
            駒属性 |= a作品.駒適用辞書[駒CD].駒属性 & Enm駒属性.中;

            //動く駒の元位置候補を配列v元位置候補に入れる
            int[] v元位置候補 = 元位置候補生成(a作品, 進行).Where(x => x != 元位置).ToArray();

            //作成指手を得るために、指手の各要素を編集する
            string v元駒 = a作品.駒適用辞書[駒CD].駒面;

            // Drops print destination and piece, plus 打 only when another board piece could also
            // reach; no '同' form is used for them.
            if (元位置 == -1) {
                //打のとき
                string v打 = (v元位置候補.Length == 0) ? "" : "打";
                正指手 = $"{先位置}{v元駒}{v打}";
                return;
            }

            if (伝統式不可P(a作品)) {
                if (a作品.成属性P(駒CD) && (手相 & Enm手相.成_生) == 0) {
                    if ((駒属性.HasFlag(Enm駒属性.攻) && (元位置 % 10 <= a作品.攻成段 || 先位置 % 10 <= a作品.攻成段))
                        || (駒属性.HasFlag(Enm駒属性.受) && (元位置 % 10 >= a作品.受成段 || 先位置 % 10 >= a作品.受成段))) {
                        手相 = Enm手相.生;
                    }
                }

                // '同' here depends only on the previous destination, without the board check the
                // other parsers make.
                string v先 = (先位置 == a前指手.先位置) ? "同" : $"{先位置}"; //「同」補正
                string v手相 = (手相 == 0) ? "" : Enum.GetName(typeof(Enm手相), 手相);
                string v元 = $"({元位置})";
                // The rebirth part is printed only when 復位置 was set, that is, for a '/' square.
                string v復 = (復位置 == 0) ? "" : $"/{復位置}{a作品.駒適用辞書[復CD].駒面}";
                正指手 = $"{v先}{v元駒}{v手相}{v元}{v復}";

            } else {

                //候補が１つのとき方向、候補が２つ以上のとき方向に従って候補を絞り込み、最終元位置を確定する
                string v方向 = (v元位置候補.Length == 0) ? "" : 方向編集(v元位置候補);
                if (a作品.成属性P(駒CD) && (手相 & Enm手相.成_生) == 0) {
                    if ((駒属性.HasFlag(Enm駒属性.攻) && (元位置 % 10 <= a作品.攻成段 || 先位置 % 10 <= a作品.攻成段))
                        || (駒属性.HasFlag(Enm駒属性.受) && (元位置 % 10 >= a作品.受成段 || 先位置 % 10 >= a作品.受成段))) {
                        手相 = Enm手相.生;
                    }
                }
                string v先 = (先位置 == a前指手.先位置) ? "同" : $"{先位置}"; //「同」補正
                string v手相 = (手相 == 0) ? "" : Enum.GetName(typeof(Enm手相), 手相);
                string v復 = (復位置 == 0) ? "" : $"/{復位置}{a作品.駒適用辞書[復CD].駒面}";
                正指手 = $"{v先}{v元駒}{v方向}{v手相}{v復}";
            }
        }

        //-----------------------------------------------------------
        //メソッド：ショートチェス棋譜の指手解析

        public void チェス指手解析(string a生指手, Cls指手 a前指手, Cls作品 a作品) {
            if (a生指手.StartsWith("まで") || a生指手.StartsWith("迄")) {
                生指手 = Utl.まで編集(進行 - 1, a作品.第2指定手数);
                正指手 = 生指手;
                手番 = Enm手番.まで;
                return;
            }

            if (a生指手 == "中断") {
                生指手 = $"中断 {進行 - 1}手目";
                正指手 = 生指手;
                手番 = Enm手番.中断;
                return;
            }

            Match v棋譜判定 = Regex.Match(a生指手, Reチェス棋譜);
            if (!v棋譜判定.Success) {
                生指手 = $"中断 {進行 - 1}手目";
                正指手 = 生指手;
                手番 = Enm手番.中断;
                return;
            }
            if (v棋譜判定.Value != a生指手) throw new Exception(
                $"★詰手解析異常（全体）...\r\n第{進行}手目 {a生指手}");

            生指手 = a生指手;
            手番 = a作品.途中手番(進行, a前指手, Enm指手種.通常);

            // The taken-piece groups 3 and 5 are not read; the middle-hop square is group 4.
            string v駒表記 = v棋譜判定.Groups[1].Value;
            string v元位置表記 = v棋譜判定.Groups[2].Value;
            string v喰表記 = v棋譜判定.Groups[4].Value;
            string v先位置表記 = v棋譜判定.Groups[6].Value;
            string v成表記 = v棋譜判定.Groups[7].Value;
            string v復位置表記 = v棋譜判定.Groups[8].Value;
            string v復駒表記 = v棋譜判定.Groups[9].Value;

            //移動駒の種別CDを取得する
            foreach (Cls駒適用 v駒 in a作品.指手駒連) {
                if (v駒表記 == v駒.駒面
              || (v駒表記[0] == '$' && v駒.駒属性.HasFlag(Enm駒属性.王) && v駒表記.Substring(1) == v駒.駒面)) {
                    駒CD = v駒.駒CD;
                    break;
                }
            }
            if (駒CD == 0) throw new Exception($"★詰手解析異常（駒異常）...\r\n第{進行}手目 {a生指手}");

            if (v元位置表記 == "") {
                手相 = Enm手相.打;
                元位置 = -1;
            } else {
                元位置 = int.Parse(v元位置表記);
            }
            // A middle hop, as in "K55-56-57", becomes 喰位置 and is printed with '-' or '同-'.
            if (v喰表記 != "") {
                喰位置 = int.Parse(v喰表記);
            }

            先位置 = int.Parse(v先位置表記);

            if (v成表記 != "") {
                手相 = Enm手相.成;
            }

            if (v復位置表記 != "") {
                復位置 = int.Parse(v復位置表記);
                if (v復駒表記 == "")
                    throw new Exception($"★詰手解析異常（復活駒なし）...\r\n第{進行}手目 {a生指手}");

                // Rebirth pieces are matched by exact 駒面 only.
                foreach (Cls駒適用 v駒 in a作品.指手駒連) {
                    if (v駒.駒面 == v復駒表記) {
                        復CD = v駒.駒CD;
                        break;
                    }
                }

                if (復CD == 0)
                    throw new Exception($"★詰手解析異常（復活駒異常）...\r\n第{進行}手目 {a生指手}");

                if (a作品.条件.Contains("アンチキルケ")) {
                    手相4 = Enm手相4.AC;
                } else if (a作品.条件.Contains("キルケ")) {
                    手相4 = Enm手相4.CC;
                } else if (a作品.条件.Contains("PWC")) {
                    手相4 = Enm手相4.CX;
                } else if (a作品.条件.Contains("ライフル")) {
                    手相4 = Enm手相4.RF;
                }
            }

            //移動駒の駒属性を取得する
            駒属性 = (手番 == Enm手番.攻番) ? Enm駒属性.攻方 : Enm駒属性.受方;
            駒属性 |= a作品.駒適用辞書[駒CD].駒属性 & Enm駒属性.中;

            //移動駒の元位置候補を生成する
            int[] v元位置候補 = 元位置候補生成(a作品, 進行);

            //作成指手を得るために、指手の各要素を編集する
            string v元駒 = a作品.駒適用辞書[駒CD].駒面;
            // '同' when the square equals the previous destination, held a piece before the move
            // and this is not a drop; the previous move's AC/RF rebirth square also counts, below.
            string v先 = (先位置 == a前指手.先位置
                && a作品.局面連[進行 - 1].盤面[先位置] != Enm駒CD.空
                && 元位置 != -1) ? "同" : $"{先位置}"; //「同」補正
            string v喰 = (喰位置 == 0) ? ""
                    : (喰位置 == a前指手.先位置) ? "同-"
                    : $"{喰位置}-";

            if ((a前指手.手相4 & Enm手相4.AC_RF) != 0
              && 先位置 == a前指手.復位置) {
                v先 = "同"; //「同」補正
            }
            string v復 = 復位置 != 0 ? $"/{復位置}{a作品.駒適用辞書[復CD].駒面}" : "";

            //作成指手文字列を生成する
            if (元位置 == -1) {
                // Drops: 打 only when another board piece could also reach.
                string v打 = (v元位置候補.Length == 0) ? "" : "打";
                正指手 = $"{v先}{v元駒}{v打}";
                return;

            }
            if (伝統式不可P(a作品)) {
                if (a作品.成属性P(駒CD) && (手相 & Enm手相.成_生) == 0) {
                    if ((駒属性.HasFlag(Enm駒属性.攻) && (元位置 % 10 <= a作品.攻成段 || 先位置 % 10 <= a作品.攻成段))
                        || (駒属性.HasFlag(Enm駒属性.受) && (元位置 % 10 >= a作品.受成段 || 先位置 % 10 >= a作品.受成段))) {
                        手相 = Enm手相.生;
                    }
                }
                string v手相 = (手相 == 0) ? "" : Enum.GetName(typeof(Enm手相), 手相);
                // 京都 swaps in the promoted face, as in the traditional parser.
                if (a作品.条件.Contains("京都")) { //「京都」は転符号と手相符号の「生」を入れ替える
                    v手相 = (駒CD == Enm駒CD.王 || 駒CD == Enm駒CD.玉) ? ""
                        : ">" + a作品.駒適用辞書[a作品.駒適用辞書[駒CD].盤成CD].盤駒面;
                }
                string v元 = $"({元位置})";
                正指手 = $"{v喰}{v先}{v元駒}{v手相}{v元}{v復}";

            } else {
                string v方 = (手相3 == 0) ? "" : Enum.GetName(typeof(Enm手相3), 手相3);
                if (v方 == "直上") v方 = "直";
                else if (v方 == "直引") v方 = "引";
                if (a作品.成属性P(駒CD) && (手相 & Enm手相.成_生) == 0) {
                    if ((駒属性.HasFlag(Enm駒属性.攻) && (元位置 % 10 <= a作品.攻成段 || 先位置 % 10 <= a作品.攻成段))
                        || (駒属性.HasFlag(Enm駒属性.受) && (元位置 % 10 >= a作品.受成段 || 先位置 % 10 >= a作品.受成段))) {
                        手相 = Enm手相.生;
                    }
                }
                string v手相 = (手相 == 0) ? "" : Enum.GetName(typeof(Enm手相), 手相);
                if (a作品.条件.Contains("京都")) { //「京都」は転符号と手相符号の「生」を入れ替える
                    v手相 = (駒CD == Enm駒CD.王 || 駒CD == Enm駒CD.玉) ? ""
                        : ">" + a作品.駒適用辞書[a作品.駒適用辞書[駒CD].盤成CD].盤駒面;
                }
                正指手 = $"{v喰}{v先}{v元駒}{v方}{v手相}{v復}";
            }
        }

        //-----------------------------------------------------------
        //メソッド：新Fm系棋譜の指手解析

        public void 新Fm指手解析(string a生指手, Cls指手 a前指手, Cls作品 a作品) {

            if (a生指手.StartsWith("まで") || a生指手.StartsWith("迄")) {
                生指手 = Utl.まで編集(進行 - 1, a作品.第2指定手数);
                正指手 = 生指手;
                手番 = Enm手番.まで;
                return;
            }

            if (a生指手 == "中断") {
                生指手 = $"中断 {進行 - 1}手目";
                正指手 = 生指手;
                手番 = Enm手番.中断;
                return;
            }

            Match v棋譜判定 = Regex.Match(a生指手, Re新Fm棋譜);
            if (!v棋譜判定.Success) {
                生指手 = $"中断 {進行 - 1}手目";
                正指手 = 生指手;
                手番 = Enm手番.中断;
                return;
            }
            if (v棋譜判定.Value != a生指手) throw new Exception(
                $"★詰手解析異常（全体）...\r\n第{進行}手目 {a生指手}");

            生指手 = a生指手;
            手番 = a作品.途中手番(進行, a前指手, Enm指手種.通常);

            // Group 4, the taken piece, is not read.
            string v元位置表記 = v棋譜判定.Groups[1].Value;
            string v駒表記 = v棋譜判定.Groups[2].Value;
            string v先位置表記 = v棋譜判定.Groups[3].Value;
            string v成表記 = v棋譜判定.Groups[5].Value;
            string v元位置表記2 = v棋譜判定.Groups[6].Value;
            string v駒表記2 = v棋譜判定.Groups[7].Value;

            //移動駒の種別CDを取得する
            foreach (Cls駒適用 v駒 in a作品.指手駒連) {
                if (v駒表記 == v駒.駒面
              || (v駒表記[0] == '$' && v駒.駒属性.HasFlag(Enm駒属性.王) && v駒表記.Substring(1) == v駒.駒面)) {
                    駒CD = v駒.駒CD;
                    break;
                }
            }
            if (駒CD == 0) throw new Exception($"★詰手解析異常（駒異常）...\r\n第{進行}手目 {a生指手}");

            // No origin means a drop.
            if (v元位置表記 == "") {
                手相 = Enm手相.打;
                元位置 = -1;
            } else {
                元位置 = int.Parse(v元位置表記);
            }
            先位置 = int.Parse(v先位置表記);

            if (v成表記 != "") {
                手相 = Enm手相.成;
            }

            //復活情報を取得するとき
            if (v元位置表記2 != "") {
                // The parenthesized square and piece are the rebirth data.
                復位置 = int.Parse(v元位置表記2);
                if (v駒表記2 == "")
                    throw new Exception($"★詰手解析異常（復活駒なし）...\r\n第{進行}手目 {a生指手}");

                foreach (Cls駒適用 v駒 in a作品.指手駒連) {
                    if (v駒.駒面 == v駒表記2) {
                        復CD = v駒.駒CD;
                        break;
                    }
                }

                if (復CD == 0)
                    throw new Exception($"★詰手解析異常（復活駒異常）...\r\n第{進行}手目 {a生指手}");

                if (a作品.条件.Contains("アンチキルケ")) {
                    手相4 = Enm手相4.AC;
                } else if (a作品.条件.Contains("キルケ")) {
                    手相4 = Enm手相4.CC;
                } else if (a作品.条件.Contains("PWC")) {
                    手相4 = Enm手相4.CX;
                } else if (a作品.条件.Contains("ライフル")) {
                    手相4 = Enm手相4.RF;
                }
            }

            //移動駒の駒属性を取得する
            駒属性 = (手番 == Enm手番.攻番) ? Enm駒属性.攻方 : Enm駒属性.受方;
            駒属性 |= a作品.駒適用辞書[駒CD].駒属性 & Enm駒属性.中;

            //移動駒の元位置候補を生成する
            int[] v元位置候補 = 元位置候補生成(a作品, 進行);

            //作成指手を得るために、指手の各要素を編集する
            string v元駒 = a作品.駒適用辞書[駒CD].駒面;
            string v先 = (先位置 == a前指手.先位置
                && a作品.局面連[進行 - 1].盤面[先位置] != Enm駒CD.空
                && 元位置 != -1) ? "同" : $"{先位置}"; //「同」補正
            if ((a前指手.手相4 & Enm手相4.AC_RF) != 0
              && 先位置 == a前指手.復位置) {
                v先 = "同"; //「同」補正
            }
            string v喰 = (喰位置 == 0) ? ""
                    : (喰位置 == a前指手.先位置) ? "同-"
                    : $"{喰位置}-";
            string v復 = 復位置 != 0 ? $"/{復位置}{a作品.駒適用辞書[復CD].駒面}" : "";
            string v影 = (影位置 == 0) ? "" : $"[I{影位置}]";

            //作成指手文字列を生成する
            if (元位置 == -1) {
                string v打 = (v元位置候補.Length == 0) ? "" : "打";
                正指手 = $"{v先}{v元駒}{v打}";
                return;

            }
            if (伝統式不可P(a作品)) {
                if (a作品.成属性P(駒CD) && (手相 & Enm手相.成_生) == 0) {
                    if ((駒属性.HasFlag(Enm駒属性.攻) && (元位置 % 10 <= a作品.攻成段 || 先位置 % 10 <= a作品.攻成段))
                        || (駒属性.HasFlag(Enm駒属性.受) && (元位置 % 10 >= a作品.受成段 || 先位置 % 10 >= a作品.受成段))) {
                        手相 = Enm手相.生;
                    }
                }
                string v手相 = (手相 == 0) ? "" : Enum.GetName(typeof(Enm手相), 手相);
                string v元 = $"({元位置})";
                正指手 = $"{v喰}{v先}{v元駒}{v手相}{v元}{v復}{v影}";

            } else {

                string v方 = (手相3 == 0) ? "" : Enum.GetName(typeof(Enm手相3), 手相3);
                if (v方 == "直上") v方 = "直";
                else if (v方 == "直引") v方 = "引";
                if (a作品.成属性P(駒CD) && (手相 & Enm手相.成_生) == 0) {
                    if ((駒属性.HasFlag(Enm駒属性.攻) && (元位置 % 10 <= a作品.攻成段 || 先位置 % 10 <= a作品.攻成段))
                        || (駒属性.HasFlag(Enm駒属性.受) && (元位置 % 10 >= a作品.受成段 || 先位置 % 10 >= a作品.受成段))) {
                        手相 = Enm手相.生;
                    }
                }
                string v手相 = (手相 == 0) ? "" : Enum.GetName(typeof(Enm手相), 手相);
                正指手 = $"{v喰}{v先}{v元駒}{v方}{v手相}{v復}{v影}";
            }
        }

        //-----------------------------------------------------------
        //ボカスカ伝統棋譜の指手解析

        public void ボカスカ伝統指手解析(string a生指手, Cls指手 a前指手, Cls作品 a作品) {
            if (a生指手.StartsWith("まで") || a生指手.StartsWith("迄")) {
                生指手 = Utl.まで編集(進行 - 1, a作品.第2指定手数);
                正指手 = 生指手;
                手番 = Enm手番.まで;
                return;
            }

            if (a生指手 == "中断") {
                生指手 = $"中断 {進行 - 1}手目";
                正指手 = 生指手;
                手番 = Enm手番.中断;
                return;
            }

            //通常ボカスカの場合は解析して中断する、複分ボカスカの場合はもう一段解析する
            Match v棋譜判定 = Regex.Match(a生指手, Reボカスカ単伝統棋譜);
            // A single move must match Reボカスカ単伝統棋譜; any other text is split with the unanchored
            // item pattern, and only when no item is found does the record end as 中断. A list goes
            // to the private overload taking the MatchCollection.
            if (!v棋譜判定.Success) {
                MatchCollection v分判定 = Regex.Matches(a生指手, Reボカスカ複分伝統棋譜);
                if (v分判定.Count == 0) {
                    生指手 = $"中断 {進行 - 1}手目";
                    正指手 = 生指手;
                    手番 = Enm手番.中断;
                    return;
                }
                ボカスカ伝統指手解析(a生指手, a前指手, a作品, v分判定);
                return;
            }
            if (v棋譜判定.Value != a生指手) throw new Exception(
                $"★詰手解析異常（全体）...\r\n第{進行}手目 {a生指手}");

            生指手 = a生指手;
            手番 = a作品.途中手番(進行, a前指手, Enm指手種.通常);

            string v先表記 = v棋譜判定.Groups[1].Value;
            string v駒表記 = v棋譜判定.Groups[2].Value;
            string v打表記 = v棋譜判定.Groups[3].Value;
            string v右左表記 = v棋譜判定.Groups[4].Value;
            string v上引等表記 = v棋譜判定.Groups[5].Value;
            string v成生表記 = v棋譜判定.Groups[6].Value;

            //移動先の位置を取得する
            if (v先表記 == "同") {
                if (進行 <= 1) throw new Exception("★詰手解析異常（初手の「同」）...");
                // A bare '同' needs an ordinary previous move; after a ボカスカ list, which has several
                // destinations, the square must be written as "NN同".
                if (a前指手.指手種 != 0)
                    throw new Exception("★詰手解析異常（直前の指手がボカスカ手）...");
                先位置 = a前指手.先位置;
            } else if (Regex.IsMatch(v先表記, @"^\d\d同$")) {
                if (進行 <= 1) throw new Exception("★詰手解析異常（初手の「同」）...");
                // "NN同" names one of the previous list's destinations; only the digits are used.
                先位置 = int.Parse(v先表記.Substring(0, 2));
            } else {
                先位置 = int.Parse(v先表記.Substring(0, 2));
            }

            //駒CDを取得する、誘導棋の場合もあるので調整する
            foreach (Cls駒適用 v駒 in a作品.指手駒連) {
                if (v駒表記 == v駒.駒面
              || (v駒表記[0] == '$' && v駒.駒属性.HasFlag(Enm駒属性.王) && v駒表記.Substring(1) == v駒.駒面)) {
                    駒CD = v駒.駒CD;
                    break;
                }
            }
            if (駒CD == 0) throw new Exception($"★詰手解析異常（駒異常）...\r\n第{進行}手目 {a生指手}");

            //持駒使用かを判定する
            if (v打表記 == "打") {
                手相 = Enm手相.打;
                元位置 = -1;
            }

            //第１データ補足が詳細表記かを判定する
            switch (v右左表記) {
                // Only 右, 左, 直 and 上, 引, 寄 exist in this notation; 行, 入 and 跳 are not accepted by
                // its pattern.
                case "右": 手相3 |= Enm手相3.右; break;
                case "左": 手相3 |= Enm手相3.左; break;
                case "直": 手相3 |= Enm手相3.直; break;
            }
            switch (v上引等表記) {
                case "上": 手相3 |= Enm手相3.上; break;
                case "引": 手相3 |= Enm手相3.引; break;
                case "寄": 手相3 |= Enm手相3.寄; break;
            }

            //成生移動かを判定する
            switch (v成生表記) {
                case "成": 手相 = Enm手相.成; break;
                case "生": 手相 = Enm手相.生; break;
            }

            //駒属性を取得する
            駒属性 = (手番 == Enm手番.攻番) ? Enm駒属性.攻方 : Enm駒属性.受方;
            駒属性 |= a作品.駒適用辞書[駒CD].駒属性 & Enm駒属性.中;

            //作成指手を得るために、指手の各要素を編集する
            string v元駒 = a作品.駒適用辞書[駒CD].駒面;
            string v先 = $"{先位置}";
            // '同' after an ordinary move that ended here; "NN同" when the previous move was a ボカスカ
            // list with this square among its destinations. Example: after (34歩,35歩), destination
            // 35 gives "35同".
            if (a前指手.指手種 == 0 && 先位置 == a前指手.先位置) {
                v先 = "同"; //「同」補正
            } else if (a前指手.指手種 == Enm指手種.ボカスカ && a前指手.先位置連.Contains(先位置)) {
                v先 = $"{先位置}同"; //「同」補正
            }
            string v手相 = (手相 == 0) ? "" : Enum.GetName(typeof(Enm手相), 手相);
            string v方 = "";

            //移動駒の元位置候補を生成する
            int[] v元位置候補 = 元位置候補生成(a作品, 進行);
            // A drop that no board piece could also make loses its 打 mark.
            if (元位置 == -1) {
                if (v元位置候補.Length == 0) {
                    手相 = Enm手相.未;
                    v手相 = "";
                }
            } else {
                // A board move with no candidate is recorded as a drop (-1); 手相 and the text are
                // left as they are.
                if (v元位置候補.Length == 0) {
                    元位置 = -1;
                } else {

                    //候補が１つのとき方向、候補が２つ以上のとき方向に従って候補を絞り込み、最終元位置を確定する
                    if (v元位置候補.Length == 1) {
                        // One candidate is taken directly; several go through 元位置検索 with the
                        // written direction.
                        元位置 = v元位置候補[0];
                    } else {
                        元位置 = 元位置検索(v元位置候補, Enm手相3補足.跳なし);
                    }

                    //成れる駒が成段に関わり成生の指定がないときは「生」に補正する
                    if (a作品.成属性P(駒CD) && (手相 & Enm手相.成_生) == 0) {
                        if ((駒属性.HasFlag(Enm駒属性.攻) && (元位置 % 10 <= a作品.攻成段 || 先位置 % 10 <= a作品.攻成段))
                            || (駒属性.HasFlag(Enm駒属性.受) && (元位置 % 10 >= a作品.受成段 || 先位置 % 10 >= a作品.受成段))) {
                            手相 = Enm手相.生;
                            // v手相 is rebuilt because it was computed before the implicit 生 was
                            // added.
                            v手相 = Enum.GetName(typeof(Enm手相), 手相);
                        }
                    }
                    v方 = (手相3 == 0) ? "" : Enum.GetName(typeof(Enm手相3), 手相3);
                    if (v方 == "直上") v方 = "直";
                    else if (v方 == "直引") v方 = "引";
                }
            }

            //作成指手文字列を生成する
            正指手 = $"{v先}{v元駒}{v手相}{v方}";
        }

        //-----------------------------------------------------------
        //ボカスカFmザ棋譜の指手解析

        public void ボカスカFmza指手解析(string a生指手, Cls指手 a前指手, Cls作品 a作品) {
            if (a生指手.StartsWith("まで") || a生指手.StartsWith("迄")) {
                生指手 = Utl.まで編集(進行 - 1, a作品.第2指定手数);
                正指手 = 生指手;
                手番 = Enm手番.まで;
                return;
            }

            if (a生指手 == "中断") {
                生指手 = $"中断 {進行 - 1}手目";
                正指手 = 生指手;
                手番 = Enm手番.中断;
                return;
            }

            //通常ボカスカの場合は解析して中断する、複分ボカスカの場合はもう一段解析する
            Match v棋譜判定 = Regex.Match(a生指手, Reボカスカ単Fmza棋譜);
            // Same single-or-list split as the traditional ボカスカ parser, with the Fmza patterns.
            if (!v棋譜判定.Success) {
                MatchCollection v分判定 = Regex.Matches(a生指手, Reボカスカ複分Fmza棋譜);
                if (v分判定.Count == 0) {
                    生指手 = $"中断 {進行 - 1}手目";
                    正指手 = 生指手;
                    手番 = Enm手番.中断;
                    return;
                }
                ボカスカFmza指手解析(a生指手, a前指手, a作品, v分判定);
                return;
            }
            if (v棋譜判定.Value != a生指手) throw new Exception(
                $"★詰手解析異常（全体）...\r\n第{進行}手目 {a生指手}");

            生指手 = a生指手;
            手番 = a作品.途中手番(進行, a前指手, Enm指手種.通常);

            string v先表記 = v棋譜判定.Groups[1].Value;
            string v駒表記 = v棋譜判定.Groups[2].Value;
            string v成生表記 = v棋譜判定.Groups[3].Value;
            string v元位置表記 = v棋譜判定.Groups[4].Value;

            //移動先の位置を取得する
            if (v先表記 == "同") {
                if (進行 <= 1) throw new Exception("★詰手解析異常（初手の「同」）...");
                if (a前指手.指手種 != 0)
                    throw new Exception("★詰手解析異常（直前の指手がボカスカ手）...");
                先位置 = a前指手.先位置;
            } else if (Regex.IsMatch(v先表記, @"^\d\d同$")) {
                if (進行 <= 1) throw new Exception("★詰手解析異常（初手の「同」）...");
                先位置 = int.Parse(v先表記.Substring(0, 2));
            } else {
                先位置 = int.Parse(v先表記.Substring(0, 2));
            }

            //駒CDを取得する、誘導棋の場合もあるので調整する
            foreach (Cls駒適用 v駒 in a作品.指手駒連) {
                if (v駒表記 == v駒.駒面
              || (v駒表記[0] == '$' && v駒.駒属性.HasFlag(Enm駒属性.王) && v駒表記.Substring(1) == v駒.駒面)) {
                    駒CD = v駒.駒CD;
                    break;
                }
            }
            if (駒CD == 0) throw new Exception($"★詰手解析異常（駒異常）...\r\n第{進行}手目 {a生指手}");

            //成生移動かを判定する
            if (v成生表記 == "成") {
                手相 = Enm手相.成;
            } else if (v成生表記 == "生") {
                手相 = Enm手相.生;
            }

            // No origin means a drop, which replaces any 成/生 read above.
            if (v元位置表記 == "") {
                手相 = Enm手相.打;
                元位置 = -1;
            } else {
                元位置 = int.Parse(v元位置表記);
            }

            //駒属性を取得する
            駒属性 = (手番 == Enm手番.攻番) ? Enm駒属性.攻方 : Enm駒属性.受方;
            駒属性 |= a作品.駒適用辞書[駒CD].駒属性 & Enm駒属性.中;

            //作成指手を得るために、指手の各要素を編集する
            string v元駒 = a作品.駒適用辞書[駒CD].駒面;
            string v先 = $"{先位置}";
            if (a前指手.指手種 == 0 && 先位置 == a前指手.先位置) {
                v先 = "同"; //「同」補正
            } else if (a前指手.指手種 == Enm指手種.ボカスカ && a前指手.先位置連.Contains(先位置)) {
                v先 = $"{先位置}同"; //「同」補正
            }
            //移動駒の元位置候補を生成する
            int[] v元位置候補 = 元位置候補生成(a作品, 進行);
            // A drop that no board piece could also make loses its 打 mark.
            if (元位置 == -1 && v元位置候補.Length == 0) {
                手相 = Enm手相.未;
            }
            string v手相 = (手相 == 0) ? "" : Enum.GetName(typeof(Enm手相), 手相);
            string v方向 = "";
            // A direction is printed only when at least one other piece could reach; 方向編集 gets the
            // candidates other than 元位置 and reads 元位置, 先位置, 手番 and 手相3 from the instance.
            if (元位置 != -1 && v元位置候補.Length >= 2)
                v方向 = 方向編集(v元位置候補.Where(x => x != 元位置).ToArray());

            //作成指手文字列を生成する
            正指手 = $"{v先}{v元駒}{v手相}{v方向}";
        }

        //-----------------------------------------------------------
        //ボカスカショートチェス棋譜の指手解析

        public void ボカスカチェス指手解析(string a生指手, Cls指手 a前指手, Cls作品 a作品) {
            if (a生指手.StartsWith("まで") || a生指手.StartsWith("迄")) {
                生指手 = Utl.まで編集(進行 - 1, a作品.第2指定手数);
                正指手 = 生指手;
                手番 = Enm手番.まで;
                return;
            }

            if (a生指手 == "中断") {
                生指手 = $"中断 {進行 - 1}手目";
                正指手 = 生指手;
                手番 = Enm手番.中断;
                return;
            }

            //通常ボカスカの場合は解析して中断する、複分ボカスカの場合はもう一段解析する
            Match v棋譜判定 = Regex.Match(a生指手, Reボカスカ単チェス棋譜);
            // Same single-or-list split, with the chess patterns.
            if (!v棋譜判定.Success) {
                MatchCollection v分判定 = Regex.Matches(a生指手, Reボカスカ複分チェス棋譜);
                if (v分判定.Count == 0) {
                    生指手 = $"中断 {進行 - 1}手目";
                    正指手 = 生指手;
                    手番 = Enm手番.中断;
                    return;
                }
                ボカスカチェス指手解析(a生指手, a前指手, a作品, v分判定);
                return;
            }
            if (v棋譜判定.Value != a生指手) throw new Exception(
                $"★詰手解析異常（全体）...\r\n第{進行}手目 {a生指手}");

            生指手 = a生指手;
            手番 = a作品.途中手番(進行, a前指手, Enm指手種.通常);

            // Group 3, the taken piece, is not read.
            string v駒表記 = v棋譜判定.Groups[1].Value;
            string v元位置表記 = v棋譜判定.Groups[2].Value;
            string v先位置表記 = v棋譜判定.Groups[4].Value;
            string v成表記 = v棋譜判定.Groups[5].Value;

            //駒CDを取得する、誘導棋の場合もあるので調整する
            foreach (Cls駒適用 v駒 in a作品.指手駒連) {
                if (v駒表記 == v駒.駒面
              || (v駒表記[0] == '$' && v駒.駒属性.HasFlag(Enm駒属性.王) && v駒表記.Substring(1) == v駒.駒面)) {
                    駒CD = v駒.駒CD;
                    break;
                }
            }
            if (駒CD == 0) throw new Exception($"★詰手解析異常（駒異常）...\r\n第{進行}手目 {a生指手}");

            if (v元位置表記 == "") {
                手相 = Enm手相.打;
                元位置 = -1;
            } else {
                元位置 = int.Parse(v元位置表記);
            }

            先位置 = int.Parse(v先位置表記);
            if (v成表記 != "") {
                手相 = Enm手相.成;
            }

            //駒属性を取得する
            駒属性 = (手番 == Enm手番.攻番) ? Enm駒属性.攻方 : Enm駒属性.受方;
            駒属性 |= a作品.駒適用辞書[駒CD].駒属性 & Enm駒属性.中;

            //作成指手を得るために、指手の各要素を編集する
            string v元駒 = a作品.駒適用辞書[駒CD].駒面;
            string v先 = $"{先位置}";
            if (a前指手.指手種 == 0 && 先位置 == a前指手.先位置) {
                v先 = "同"; //「同」補正
            } else if (a前指手.指手種 == Enm指手種.ボカスカ && a前指手.先位置連.Contains(先位置)) {
                v先 = $"{先位置}同"; //「同」補正
            }

            //移動駒の元位置候補を生成する
            int[] v元位置候補 = 元位置候補生成(a作品, 進行);
            // Drops lose 打 when no board piece could reach; board moves get the implicit 生 rule.
            if (元位置 == -1) {
                if (v元位置候補.Length == 0) {
                    手相 = Enm手相.未;
                }
            } else {
                //成れる駒が成段に関わり成生の指定がないときは「生」に補正する
                if (a作品.成属性P(駒CD) && (手相 & Enm手相.成_生) == 0) {
                    if ((駒属性.HasFlag(Enm駒属性.攻) && (元位置 % 10 <= a作品.攻成段 || 先位置 % 10 <= a作品.攻成段))
                        || (駒属性.HasFlag(Enm駒属性.受) && (元位置 % 10 >= a作品.受成段 || 先位置 % 10 >= a作品.受成段))) {
                        手相 = Enm手相.生;
                    }
                }
            }
            string v手相 = (手相 == 0) ? "" : Enum.GetName(typeof(Enm手相), 手相);
            string v方向 = "";
            if (元位置 != -1 && v元位置候補.Length >= 2)
                v方向 = 方向編集(v元位置候補.Where(x => x != 元位置).ToArray());

            //作成指手文字列を生成する
            正指手 = $"{v先}{v元駒}{v手相}{v方向}";
        }

        //-----------------------------------------------------------
        //衝立伝統棋譜の指手解析

        public void 衝立伝統指手解析(string a生指手, Cls指手 a前指手, Cls作品 a作品) {
            if (a生指手.StartsWith("まで") || a生指手.StartsWith("迄")) {
                // 衝立 records print 表示進行, which leaves out '×' moves, and pass 0 instead of
                // a作品.第2指定手数.
                生指手 = Utl.まで編集(表示進行 - 1, 0);
                正指手 = 生指手;
                手番 = Enm手番.まで;
                return;
            }

            if (a生指手 == "中断") {
                生指手 = $"中断 {表示進行 - 1}手目";
                正指手 = 生指手;
                手番 = Enm手番.中断;
                return;
            }

            Match v棋譜判定 = Regex.Match(a生指手, Re衝立伝統棋譜);

            if (!v棋譜判定.Success) {
                生指手 = $"中断 {表示進行 - 1}手目";
                正指手 = 生指手;
                手番 = Enm手番.中断;
                return;
            }
            if (v棋譜判定.Value != a生指手) throw new Exception(
                $"★詰手解析異常（全体）...\r\n第{進行}手目 {a生指手}");

            string v先表記 = v棋譜判定.Groups[1].Value;
            string v駒表記 = v棋譜判定.Groups[2].Value;
            string v打表記 = v棋譜判定.Groups[3].Value;
            string v右左表記 = v棋譜判定.Groups[4].Value;
            string v上引等表記 = v棋譜判定.Groups[5].Value;
            string v成生表記 = v棋譜判定.Groups[6].Value;
            // Group 7 is '×', group 8 the '|' run and group 9 the '[…]' markers.
            string vチョンボ表記 = v棋譜判定.Groups[7].Value;
            string v枡飾表記 = v棋譜判定.Groups[9].Value;
            string v空転表記 = v棋譜判定.Groups[8].Value;
            Enm駒CD[] v前盤面 = a作品.局面連[進行 - 1].盤面;

            生指手 = a生指手;
            手番 = a作品.途中手番(進行, a前指手, Enm指手種.通常);
            // State carried from the previous move: the '×' count, and a new list holding only its
            // 不確 and 不確2 markers, so 確定 markers drop out and the previous move's list is left
            // untouched.
            累積チョンボ数 = a前指手.累積チョンボ数;
            枡飾連 = new List<Cls枡飾>();
            累積枡飾連 = new(a前指手.累積枡飾連.Where(x => x.枡飾 == Enm枡飾.不確 || x.枡飾 == Enm枡飾.不確2)); // 不確定の枡飾を受け渡す

            //移動先の位置を取得する
            if (v先表記 == "同") {
                if (進行 <= 1) throw new Exception("★詰手解析異常（初手の「同」）...");
                先位置 = a前指手.先位置;
            } else {
                先位置 = int.Parse(v先表記);
            }

            //駒CDを取得する
            foreach (Cls駒適用 v駒 in a作品.指手駒連) {
                // Exact 駒面 match only.
                if (v駒表記 == v駒.駒面) {
                    駒CD = v駒.駒CD;
                    break;
                }
            }
            if (駒CD == 0) throw new Exception($"★詰手解析異常（駒異常）...\r\n第{進行}手目 {a生指手}");

            //持駒使用かを判定する
            if (v打表記 == "打") {
                手相 = Enm手相.打;
                元位置 = -1;
            }

            //第１データ補足が詳細表記かを判定する、天竺棋譜対応
            switch (v右左表記) {
                case "右": 手相3 |= Enm手相3.右; break;
                case "左": 手相3 |= Enm手相3.左; break;
                case "直":case "行": case "入":手相3 |= Enm手相3.直; break;
            }
            switch (v上引等表記) {
                case "上": 手相3 |= Enm手相3.上; break;
                case "引": 手相3 |= Enm手相3.引; break;
                case "寄": 手相3 |= Enm手相3.寄; break;
                case "跳": 手相3 |= Enm手相3.跳; break;
            }

            //成生移動かを判定する
            switch (v成生表記) {
                case "成":
                    手相 |= Enm手相.成;
                    break;
                case "生":
                    手相 |= Enm手相.生;
                    break;
            }

            //チョンボの場合は枡飾を取得する
            if (vチョンボ表記 != "") {
                指手種 = Enm指手種.衝立;
                チョンボQ = true;
            }
            // Each marker is three characters, a sign and a square: "?34!55" gives "?34" then
            // "!55". '!' removes a matching 不確 entry from the carried list through Cls枡飾's
            // equality; '?' adds one unless an entry already has that square. Any other sign
            // throws.
            for (string v飾表記 = v枡飾表記; v飾表記 != ""; v飾表記 = v飾表記.Substring(3)) {
                int v位置 = int.Parse(v飾表記.Substring(1, 2));
                Enm枡飾 v = Enm枡飾.なし;
                switch (v飾表記[0]) {
                    case '!':
                        v = Enm枡飾.確定;
                        累積枡飾連.Remove(new Cls枡飾(Enm枡飾.不確, v位置)); // 過去に提示していた「？」を削除する
                        break;
                    case '?':
                        v = Enm枡飾.不確;
                        指手種 = Enm指手種.衝立;
                        if (!累積枡飾連.Any(x => x.位置 == v位置)) 累積枡飾連.Add(new Cls枡飾(Enm枡飾.不確, v位置)); //「？」の初めての出現である場合は同位置の？を積み増しする
                        break;
                    default:
                        throw new Exception($"★詰手解析異常（枡飾異常）...\r\n第{進行}手目 {a生指手}");
                }
                枡飾連.Add(new Cls枡飾(v, v位置));
            }

            //空転の場合は枡飾を取得する
            if (v空転表記 != "") {
                // A '|' run marks the destination as 不確2, on this move and, if the square is not
                // yet listed, in the carried list.
                指手種 = Enm指手種.衝立;
                if (!累積枡飾連.Any(x => x.位置 == 先位置)) 累積枡飾連.Add(new Cls枡飾(Enm枡飾.不確2, 先位置));
                枡飾連.Add(new Cls枡飾(Enm枡飾.不確2, 先位置));
            }

            //移動駒の駒属性を取得する
            駒属性 = (手番 == Enm手番.攻番) ? Enm駒属性.攻方 : Enm駒属性.受方;

            //移動駒の元位置候補を生成する
            int[] v元位置候補 = 元位置候補生成(a作品, 進行);
            // No board piece can reach: '同' with 成/生 throws, anything else becomes a drop.
            if (v元位置候補.Length == 0) {
                //移動元駒なし打診矛盾のとき
                if (v先表記 == "同" && Regex.IsMatch(v成生表記, "成|生"))
                    throw new Exception($"★詰手解析異常（移動元駒なし）...\r\n第{進行}手目 {a生指手}"); 
                元位置 = -1;
            }

            //作成指手を得るために、指手の各要素を編集する
            string v元駒 = a作品.駒適用辞書[駒CD].駒面;
            //チョンボに連続性がある場合は同位置補正しない
            string v先 = (!a前指手.チョンボQ && 先位置 == a前指手.先位置) ? "同"
                        : $"{先位置}"; //「同」補正
            // '×' follows the move text, and the markers follow it; '同' above is not used right
            // after a '×' move.
            string vチョンボ = (チョンボQ) ? "×" : "";
            string v枡飾 = "";
            // A bracket is written only when some marker is not 不確2; '?' and '!' prefix their
            // squares.
            if (枡飾連.Count >= 1) {
                if (枡飾連.Any(x => x.枡飾 != Enm枡飾.不確2)) {
                    StringBuilder v = new("[");
                    foreach (Cls枡飾 x in 枡飾連) {
                        switch (x.枡飾) {
                            case Enm枡飾.不確: v.Append("?"); break;
                            case Enm枡飾.確定: v.Append("!"); break;
                        }
                        v.Append(x.位置);
                    }
                    v.Append("]");
                    v枡飾 = v.ToString();
                }
            }
            // The '|' run is printed before the bracket.
            if (v空転表記 != "")
                v枡飾 = v空転表記 + v枡飾; // 空転枡飾とその他の枡飾を「|」で繋ぐときは「|」を入れない方が分かりやすい

            //作成指手文字列を生成する
            if (元位置 == -1) {
                //打のとき

                //不正配置打診のとき作成指手を作って中断する
                if (Utl.駒存在P(v前盤面, 先位置)
                  && !チョンボQ)
                    throw new Exc指手例外($"{進行}");
                // A drop onto an occupied square raised Exc指手例外 just above unless the move has
                // '×'; 打 is then printed exactly as written, so an inferred drop prints none.
                string v打 = v打表記;
                正指手 = $"{v先}{v元駒}{v打}{vチョンボ}{v枡飾}";

            } else {
            //作成指手文字列を生成する
                //候補が１つのとき方向
                if (v元位置候補.Length == 1) {
                    // Single candidate: no direction; otherwise 元位置検索 uses the written direction.
                    元位置 = v元位置候補[0];
                    手相3 = Enm手相3.未; //値が入っていたときの対策
                } else {
                    //候補が２つ以上のとき方向に従って候補を絞り込み、最終元位置を確定する
                    元位置 = 元位置検索(v元位置候補);
                }

                string v方 = (手相3 == 0) ? "" : Enum.GetName(typeof(Enm手相3), 手相3);
                if (v方 == "直上") v方 = "直";
                else if (v方 == "直引") v方 = "引";

                //成れる駒が成段に関わり成生の指定がないときは「生」とする
                if (a作品.成属性P(駒CD) && (手相 & Enm手相.成_生) == 0) {
                    if ((駒属性.HasFlag(Enm駒属性.攻) && (元位置 % 10 <= a作品.攻成段 || 先位置 % 10 <= a作品.攻成段))
                        || (駒属性.HasFlag(Enm駒属性.受) && (元位置 % 10 >= a作品.受成段 || 先位置 % 10 >= a作品.受成段)))
                        手相 = Enm手相.生;
                }

                string v手相 = (手相 == 0) ? "" : Enum.GetName(typeof(Enm手相), 手相);
                正指手 = $"{v先}{v元駒}{v手相}{v方}{vチョンボ}{v枡飾}";
            }

            // Carried-marker cleanup for the attacker: a marked destination is cleared when it
            // held a piece in 局面連[進行 - 2 - 累積チョンボ数]. Example: 進行 10 with one earlier '×' reads
            // index 7; this move's own '×' is not yet counted here.
            if (手番 == Enm手番.攻番
              && 累積枡飾連.Any(x => x.位置 == 先位置)
              && a作品.局面連[進行 - 2 - 累積チョンボ数].盤面[先位置] != Enm駒CD.空) {
                //不確定情報を受け渡すに際して、攻手の手番で、移動先マスが不確定マスで、直前局面で移動先マスに駒が有るときは不確定情報を消す
                累積枡飾連.Remove(累積枡飾連.First(x => x.位置 == 先位置));
            }
            // For the defender, a marked origin is cleared.
            if (手番 == Enm手番.受番
              && 累積枡飾連.Any(x => x.位置 == 元位置)) {
                //不確定情報を受け渡すに際して、受方の手番で、移動元マスが不確定マスのときは不確定情報を消す
                累積枡飾連.Remove(累積枡飾連.First(x => x.位置 == 元位置));
            }
            // Any marker still carried makes this a 衝立 move.
            if (累積枡飾連.Count >= 1) {
                指手種 = Enm指手種.衝立;
            }
            // Counted last, so the board index above uses the count before this move.
            if (チョンボQ) {
                累積チョンボ数++;
            }
        }

        //-----------------------------------------------------------
        //衝立Fmza棋譜の指手解析

        public void 衝立Fmza指手解析(string a生指手, Cls指手 a前指手, Cls作品 a作品) {
            if (a生指手.StartsWith("まで") || a生指手.StartsWith("迄")) {
                生指手 = Utl.まで編集(表示進行 - 1, 0);
                正指手 = 生指手;
                手番 = Enm手番.まで;
                return;
            }

            if (a生指手 == "中断") {
                生指手 = $"中断 {表示進行 - 1}手目";
                正指手 = 生指手;
                手番 = Enm手番.中断;
                return;
            }

            //棋譜判定
            Match v棋譜判定 = Regex.Match(a生指手, Re衝立Fmza棋譜);

            if (!v棋譜判定.Success) {
                生指手 = $"中断 {表示進行 - 1}手目";
                正指手 = 生指手;
                手番 = Enm手番.中断;
                return;
            }
            if (v棋譜判定.Value != a生指手) throw new Exception(
                $"★詰手解析異常（全体）...\r\n第{進行}手目 {a生指手}");

            生指手 = a生指手;
            手番 = a作品.途中手番(進行, a前指手, Enm指手種.通常);
            累積チョンボ数 = a前指手.累積チョンボ数;
            枡飾連 = new List<Cls枡飾>();
            累積枡飾連 = new(a前指手.累積枡飾連.Where(x => x.枡飾 == Enm枡飾.不確 || x.枡飾 == Enm枡飾.不確2)); // 不確定の枡飾を受け渡す

            string v先表記 = v棋譜判定.Groups[1].Value;
            string v駒表記 = v棋譜判定.Groups[2].Value;
            string v成生表記 = v棋譜判定.Groups[3].Value;
            string v元位置表記 = v棋譜判定.Groups[4].Value;
            string vチョンボ表記 = v棋譜判定.Groups[5].Value;
            string v空転表記 = v棋譜判定.Groups[6].Value;
            string v空転位置表記 = v棋譜判定.Groups[7].Value;
            string v枡飾表記 = v棋譜判定.Groups[8].Value;

            //移動先の位置を取得する
            if (v先表記 == "同") {
                if (進行 <= 1) throw new Exception("★詰手解析異常（初手の「同」）...");
                先位置 = a前指手.先位置;
            } else {
                先位置 = int.Parse(v先表記);
            }

            // '同' in the '|' run is replaced by the previous destination so it can be compared
            // with 先位置 as text.
            if (v空転位置表記 == "同") {
                if (進行 <= 1) throw new Exception("★詰手解析異常（初手の「同」）...");
                v空転位置表記 = string.Format("{0}", a前指手.先位置);
            }

            //駒CDを取得する
            foreach (Cls駒適用 v駒 in a作品.指手駒連) {
                if (v駒表記 == v駒.駒面) {
                    駒CD = v駒.駒CD;
                    break;
                }
            }
            if (駒CD == 0) throw new Exception($"★詰手解析異常（駒異常）...\r\n第{進行}手目 {a生指手}");

            //成生移動かを判定する
            if (v成生表記 == "成") {
                手相 = Enm手相.成;
            } else if (v成生表記 == "生") {
                手相 = Enm手相.生;
            }

            //元位置を取得する
            if (v元位置表記 == "") {
                //打のとき
                手相 = Enm手相.打;
                元位置 = -1;
            } else {
                元位置 = int.Parse(v元位置表記);
            }

            //チョンボか空転に伴って枡飾を取得する
            if (vチョンボ表記 != "") {
                指手種 = Enm指手種.衝立;
                チョンボQ = true;
            }
            for (string v飾表記 = v枡飾表記; v飾表記 != ""; v飾表記 = v飾表記.Substring(3)) {
                int v位置 = int.Parse(v飾表記.Substring(1, 2));
                Enm枡飾 v = Enm枡飾.なし;
                switch (v飾表記[0]) {
                    case '!':
                        v = Enm枡飾.確定;
                        累積枡飾連.Remove(new Cls枡飾(Enm枡飾.不確, v位置)); // 過去に提示していた「？」を削除する
                        break;
                    case '?':
                        v = Enm枡飾.不確;
                        指手種 = Enm指手種.衝立;
                        if (!累積枡飾連.Any(x => x.位置 == v位置)) 累積枡飾連.Add(new Cls枡飾(Enm枡飾.不確, v位置)); //「？」の初めての出現である場合は同位置の？を積み増しする
                        break;
                    default:
                        throw new Exception($"★詰手解析異常（枡飾異常）...\r\n第{進行}手目 {a生指手}");
                }
                枡飾連.Add(new Cls枡飾(v, v位置));
            }
            // The '|' run adds a 不確2 marker only when its last destination differs from 先位置; group
            // 7 holds only the last repetition's square.
            if (v空転表記 != "" && v空転位置表記 != $"{先位置}") {
                指手種 = Enm指手種.衝立;
                if (!累積枡飾連.Any(x => x.位置 == 先位置)) 累積枡飾連.Add(new Cls枡飾(Enm枡飾.不確2, 先位置));
                枡飾連.Add(new Cls枡飾(Enm枡飾.不確2, 先位置));
            }

            //移動駒の駒属性を取得する
            駒属性 = (手番 == Enm手番.攻番) ? Enm駒属性.攻方 : Enm駒属性.受方;
            駒属性 |= a作品.駒適用辞書[駒CD].駒属性 & Enm駒属性.中;

            //作成指手を得るために、指手の各要素を編集する
            string v元駒 = a作品.駒適用辞書[駒CD].駒面;
            //チョンボに連続性がある場合は同位置補正しない
            string v先 = (!a前指手.チョンボQ && 先位置 == a前指手.先位置) ? "同"
                        : $"{先位置}"; //「同」補正
            string v手相 = (手相 == 0) ? "" : Enum.GetName(typeof(Enm手相), 手相);
            // The origin prints as "<NN", nothing for a drop.
            string v元位置2 = (元位置 == -1) ? "" : $"<{元位置}";
            string vチョンボ = (チョンボQ) ? "×" : "";
            string v枡飾 = "";
            if (枡飾連.Count >= 1) {
                if (枡飾連.Any(x => x.枡飾 != Enm枡飾.不確2)) {
                    StringBuilder v = new("[");
                    foreach (Cls枡飾 x in 枡飾連) {
                        switch (x.枡飾) {
                            case Enm枡飾.不確: v.Append("?"); break;
                            case Enm枡飾.確定: v.Append("!"); break;
                        }
                        v.Append(x.位置);
                    }
                    v.Append("]");
                    v枡飾 = v.ToString();
                }
            }
            if (v空転表記 != "")
                v枡飾 = v空転表記 + v枡飾; // 空転枡飾とその他の枡飾を「|」で繋ぐときは「|」を入れない方が分かりやすい

            //作成指手文字列を生成する
            正指手 = $"{v先}{v元駒}{v手相}{v元位置2}{vチョンボ}{v枡飾}";


            // Same carried-marker cleanup as in the traditional 衝立 parser.
            if (手番 == Enm手番.攻番
              && 累積枡飾連.Any(x => x.位置 == 先位置)
              && a作品.局面連[進行 - 2 - 累積チョンボ数].盤面[先位置] != Enm駒CD.空) {
                //不確定情報を受け渡すに際して、攻手の手番で、移動先マスが不確定マスで、直前局面で移動先マスに駒が有るときは不確定情報を消す
                累積枡飾連.Remove(累積枡飾連.First(x => x.位置 == 先位置));
            }
            if (手番 == Enm手番.受番
              && 累積枡飾連.Any(x => x.位置 == 元位置)) {
                //不確定情報を受け渡すに際して、受方の手番で、移動元マスが不確定マスのときは不確定情報を消す
                累積枡飾連.Remove(累積枡飾連.First(x => x.位置 == 元位置));
            }
            if (累積枡飾連.Count >= 1) {
                指手種 = Enm指手種.衝立;
            }
            if (チョンボQ) {
                累積チョンボ数++;
            }
        }

        //-----------------------------------------------------------
        //衝立ショートチェス棋譜の指手解析

        public void 衝立チェス指手解析(string a生指手, Cls指手 a前指手, Cls作品 a作品) {
            if (a生指手.StartsWith("まで") || a生指手.StartsWith("迄")) {
                生指手 = Utl.まで編集(表示進行 - 1, 0);
                正指手 = 生指手;
                手番 = Enm手番.まで;
                return;
            }

            if (a生指手 == "中断") {
                生指手 = string.Format("中断 {0}手目", 表示進行 - 1);
                正指手 = 生指手;
                手番 = Enm手番.中断;
                return;
            }

            Match v棋譜判定 = Regex.Match(a生指手, Re衝立チェス棋譜);

            if (!v棋譜判定.Success) {
                生指手 = string.Format("中断 {0}手目", 表示進行 - 1);
                正指手 = 生指手;
                手番 = Enm手番.中断;
                return;
            }
            if (v棋譜判定.Value != a生指手) throw new Exception(
                $"★詰手解析異常（全体）...\r\n第{進行}手目 {a生指手}");

            生指手 = a生指手;
            手番 = a作品.途中手番(進行, a前指手, Enm指手種.通常);
            累積チョンボ数 = a前指手.累積チョンボ数;
            枡飾連 = new List<Cls枡飾>();
            // Only 不確 markers carry over; this parser creates no 不確2 markers.
            累積枡飾連 = new(a前指手.累積枡飾連.Where(x => x.枡飾 == Enm枡飾.不確)); // 不確定の枡飾を受け渡す

            string v駒表記 = v棋譜判定.Groups[1].Value;
            string v元位置表記 = v棋譜判定.Groups[2].Value;
            string v先位置表記 = v棋譜判定.Groups[4].Value;
            string v成表記 = v棋譜判定.Groups[5].Value;
            string vチョンボ表記 = v棋譜判定.Groups[6].Value;
            string v枡飾表記 = v棋譜判定.Groups[7].Value;

            //駒CDを取得する
            foreach (Cls駒適用 v駒 in a作品.指手駒連) {
                if (v駒表記 == v駒.駒面) {
                    駒CD = v駒.駒CD;
                    break;
                }
            }
            if (駒CD == 0) throw new Exception($"★詰手解析異常（駒異常）...\r\n第{進行}手目 {a生指手}");

            if (v元位置表記 == "") {
                手相 = Enm手相.打;
                元位置 = -1;
            } else {
                元位置 = int.Parse(v元位置表記);
            }

            先位置 = int.Parse(v先位置表記);

            if (v成表記 != "") {
                手相 = Enm手相.成;
            }

            //チョンボか空転に伴って枡飾を取得する
            if (vチョンボ表記 != "") {
                指手種 = Enm指手種.衝立;
                チョンボQ = true;
            }
            // Same three-character marker loop as the other 衝立 parsers, except that '?' does not
            // mark the move 衝立 by itself.
            for (string v = v枡飾表記; v != ""; v = v.Substring(3)) {
                int v位置 = int.Parse(v.Substring(1, 2));
                Enm枡飾 v1 = Enm枡飾.なし;
                switch (v[0]) {
                    case '!':
                        v1 = Enm枡飾.確定;
                        累積枡飾連.Remove(new Cls枡飾(Enm枡飾.不確, v位置)); // 過去に提示していた「？」を削除する
                        break;
                    case '?':
                        v1 = Enm枡飾.不確;
                        if (!累積枡飾連.Any(x => x.位置 == v位置)) 累積枡飾連.Add(new Cls枡飾(Enm枡飾.不確, v位置)); //「？」の初めての出現である場合は同位置の？を積み増しする
                        break;
                    default:
                        throw new Exception($"★詰手解析異常（枡飾異常）...\r\n第{進行}手目 {a生指手}");
                }
                if (v1 == Enm枡飾.確定 || v1 == Enm枡飾.不確)
                    枡飾連.Add(new Cls枡飾(v1, v位置));
            }
            // Markers make the move 衝立 only when none of them is 確定.
            if (枡飾連.Count >= 1) {
                if (!枡飾連.Any(x => x.枡飾 == Enm枡飾.確定)) {
                    指手種 = Enm指手種.衝立;
                }
            }

            //移動駒の駒属性を取得する
            駒属性 = (手番 == Enm手番.攻番) ? Enm駒属性.攻方 : Enm駒属性.受方;
            駒属性 |= a作品.駒適用辞書[駒CD].駒属性 & Enm駒属性.中;
            //移動した成れる駒が成段に関わり成生の指定がないときは「生」を入れる
            if (元位置 != -1 && a作品.成属性P(駒CD) && (手相 & Enm手相.成_生) == 0) {
                // The implicit 生 rule runs before the text is built; the outer test skips drops.
                if ((駒属性.HasFlag(Enm駒属性.攻) && (元位置 % 10 <= a作品.攻成段 || 先位置 % 10 <= a作品.攻成段))
                    || (駒属性.HasFlag(Enm駒属性.受) && (元位置 % 10 >= a作品.受成段 || 先位置 % 10 >= a作品.受成段))) {
                    手相 = Enm手相.生;
                }
            }

            //作成指手を得るために、指手の各要素を編集する
            string v元駒 = a作品.駒適用辞書[駒CD].駒面;
            // '同' after an ordinary previous move that ended on the same square.
            string v先 = (a前指手.指手種 == 0 && 先位置 == a前指手.先位置) ? "同" : $"{先位置}"; //「同」補正
            string v手相 = (手相 == 0) ? "" : Enum.GetName(typeof(Enm手相), 手相);
            string v元位置2 = (元位置 == -1) ? "" : $"<{元位置}";
            string vチョンボ = (チョンボQ) ? "×" : "";
            string v枡飾 = "";
            // Unlike the other 衝立 parsers, any marker produces a bracket.
            if (枡飾連.Count >= 1) {
                StringBuilder v = new("[");
                foreach (Cls枡飾 x in 枡飾連) {
                    switch (x.枡飾) {
                        case Enm枡飾.不確: v.Append("?"); break;
                        case Enm枡飾.確定: v.Append("!"); break;
                    }
                    v.Append(x.位置);
                }
                v.Append("]");
                v枡飾 = v.ToString();
            }

            //作成指手文字列を生成する
            正指手 = $"{v先}{v元駒}{v手相}{v元位置2}{vチョンボ}{v枡飾}";


            if (手番 == Enm手番.攻番
              && 累積枡飾連.Any(x => x.位置 == 先位置)
              && a作品.局面連[進行 - 2 - 累積チョンボ数].盤面[先位置] != Enm駒CD.空) {
                //不確定情報を受け渡すに際して、攻手の手番で、移動先マスが不確定マスで、直前局面で移動先マスに駒が有るときは不確定情報を消す
                累積枡飾連.Remove(累積枡飾連.First(x => x.位置 == 先位置));
            }
            if (手番 == Enm手番.受番
              && 累積枡飾連.Any(x => x.位置 == 元位置)) {
                //不確定情報を受け渡すに際して、受方の手番で、移動元マスが不確定マスのときは不確定情報を消す
                累積枡飾連.Remove(累積枡飾連.First(x => x.位置 == 元位置));
            }
            if (累積枡飾連.Count >= 1) {
                指手種 = Enm指手種.衝立;
            }
            if (チョンボQ) {
                累積チョンボ数++;
            }
        }

        //-----------------------------------------------------------
        //複分ボカスカ伝統棋譜の指手解析

        private void ボカスカ伝統指手解析(string a生指手, Cls指手 a前指手, Cls作品 a作品, MatchCollection a分判定) {
            // List form: each item is parsed on local variables and appended to the 〜連 lists and
            // to "(…)". The single-move 駒CD, 駒属性 and 先位置 end unset, because the helper overloads
            // reset them after each use.
            生指手 = a生指手;
            手番 = a作品.途中手番(進行, a前指手, Enm指手種.通常);
            指手種 = Enm指手種.ボカスカ;
            駒CD連 = new List<Enm駒CD>();
            駒属性連 = new List<Enm駒属性>();
            先位置連 = new List<int>();
            元位置連 = new List<int>();
            手相連 = new List<Enm手相>();
            StringBuilder v正指手 = new("(");

            foreach (Match v分 in a分判定) {
                string v先表記 = v分.Groups[1].Value;
                string v駒表記 = v分.Groups[2].Value;
                string v打表記 = v分.Groups[3].Value;
                string v右左表記 = v分.Groups[4].Value;
                string v上引等表記 = v分.Groups[5].Value;
                string v成生表記 = v分.Groups[6].Value;

                //移動先の位置を取得する
                int v先位置 = 0;
                // Per-item '同' follows the same rules as the single form.
                if (v先表記 == "同") {
                    if (進行 <= 1) throw new Exception("★詰手解析異常（初手の「同」）...");
                    if (a前指手.指手種 != 0)
                        throw new Exception("★詰手解析異常（直前の指手がボカスカ手）...");
                    v先位置 = a前指手.先位置;
                } else if (Regex.IsMatch(v先表記, @"^\d\d同$")) {
                    if (進行 <= 1) throw new Exception("★詰手解析異常（初手の「同」）...");
                    v先位置 = int.Parse(v先表記.Substring(0, 2));
                } else {
                    v先位置 = int.Parse(v先表記);
                }

                //駒CDを取得する、誘導棋の場合もあるので調整する
                Enm駒CD v駒CD = Enm駒CD.未;
                foreach (Cls駒適用 v駒 in a作品.指手駒連) {
                    if (v駒表記 == v駒.駒面
                  || (v駒表記[0] == '$' && v駒.駒属性.HasFlag(Enm駒属性.王) && v駒表記.Substring(1) == v駒.駒面)) {
                        v駒CD = v駒.駒CD;
                        break;
                    }
                }
                if (v駒CD == 0) throw new Exception($"★詰手解析異常（駒異常）...\r\n第{進行}手目 {a生指手}");

                //持駒使用かを判定する
                Enm手相 v手相 = Enm手相.未;
                int v元位置 = 0;
                if (v打表記 == "打") {
                    v手相 = Enm手相.打;
                    v元位置 = -1;
                }

                //方向を判定する
                Enm手相3 v手相3 = Enm手相3.未;
                switch (v右左表記) {
                    case "右": v手相3 |= Enm手相3.右; break;
                    case "左": v手相3 |= Enm手相3.左; break;
                    case "直": v手相3 |= Enm手相3.直; break;
                }
                switch (v上引等表記) {
                    case "上": v手相3 |= Enm手相3.上; break;
                    case "引": v手相3 |= Enm手相3.引; break;
                    case "寄": v手相3 |= Enm手相3.寄; break;
                }

                //成生移動かを判定する
                if (v成生表記 == "成") {
                    v手相 = Enm手相.成;
                } else if (v成生表記 == "生") {
                    v手相 = Enm手相.生;
                }

                //駒属性を取得する
                Enm駒属性 v駒属性 = (手番 == Enm手番.攻番) ? Enm駒属性.攻方 : Enm駒属性.受方;
                v駒属性 |= a作品.駒適用辞書[v駒CD].駒属性 & Enm駒属性.中;

                //作成指手を得るために、指手の各要素を編集する
                string v駒面 = a作品.駒適用辞書[v駒CD].駒面;
                string v先 = $"{v先位置}";
                if (a前指手.指手種 == 0 && v先位置 == a前指手.先位置) {
                    v先 = "同"; //「同」補正
                } else if (a前指手.指手種 == Enm指手種.ボカスカ && a前指手.先位置連.Contains(v先位置)) {
                    v先 = $"{v先位置}同"; //「同」補正
                }
                string v相 = (v手相 == 0) ? "" : Enum.GetName(typeof(Enm手相), v手相);
                string v方 = "";

                //移動駒の元位置候補を生成する
                int[] v元位置候補 = ボカスカ元位置候補生成(a作品, 進行, v駒CD, v駒属性, v先位置);
                // Candidates come from ボカスカ元位置候補生成, where a path may cross pieces of the same
                // code.
                if (v元位置 == -1) {
                    if (v元位置候補.Length == 0) {
                        v手相 = Enm手相.未;
                        v相 = "";
                    }
                } else if (v元位置候補.Length == 0) {
                    // An item no board piece can reach becomes a drop.
                    v元位置 = -1;
                } else {
                    if (v元位置候補.Length == 1) {
                        v元位置 = v元位置候補[0];
                        v手相3 = Enm手相3.未;
                    } else {
                        // The overload places this item's 駒属性, 先位置 and 手相3 on the instance for the
                        // search and clears them afterwards.
                        v元位置 = 元位置検索(v元位置候補, v駒属性, v先位置, v手相3);
                    }

                    //成れる駒が成段に関わり成生の指定がないときは「生」に補正する
                    if (a作品.成属性P(v駒CD) && (v手相 & Enm手相.成_生) == 0) {
                        if ((v駒属性.HasFlag(Enm駒属性.攻) && (v元位置 % 10 <= a作品.攻成段 || v先位置 % 10 <= a作品.攻成段))
                            || (v駒属性.HasFlag(Enm駒属性.受) && (v元位置 % 10 >= a作品.受成段 || v先位置 % 10 >= a作品.受成段))) {
                            v手相 = Enm手相.生;
                            v相 = Enum.GetName(typeof(Enm手相), v手相);
                        }
                    }
                    v方 = (v手相3 == 0) ? "" : Enum.GetName(typeof(Enm手相3), v手相3);
                    if (v方 == "直上") v方 = "直";
                    else if (v方 == "直引") v方 = "引";
                }

                // Each item ends with a comma, and the Replace below drops the last one:
                // "(34歩,35歩,)" becomes "(34歩,35歩)".
                v正指手.Append(v先 + v駒面 + v相 + v方 + ",");
                駒CD連.Add(v駒CD);
                駒属性連.Add(v駒属性);
                先位置連.Add(v先位置);
                元位置連.Add(v元位置);
                手相連.Add(v手相);
            }
            v正指手.Append(")");
            正指手 = v正指手.ToString().Replace(",)", ")");
        }

        //-----------------------------------------------------------
        //複分ボカスカFmザ棋譜の指手解析

        private void ボカスカFmza指手解析(string a生指手, Cls指手 a前指手, Cls作品 a作品, MatchCollection a分判定) {
            生指手 = a生指手;
            手番 = a作品.途中手番(進行, a前指手, Enm指手種.通常);
            指手種 = Enm指手種.ボカスカ;
            駒CD連 = new List<Enm駒CD>();
            駒属性連 = new List<Enm駒属性>();
            先位置連 = new List<int>();
            元位置連 = new List<int>();
            手相連 = new List<Enm手相>();
            手相3連 = new List<Enm手相3>();
            StringBuilder v正指手 = new("(");

            foreach (Match v分 in a分判定) {
                string v先表記 = v分.Groups[1].Value;
                string v駒表記 = v分.Groups[2].Value;
                string v成生表記 = v分.Groups[3].Value;
                string v元位置表記 = v分.Groups[4].Value;

                //移動先の位置を取得する
                int v先位置 = 0;
                if (v先表記 == "同") {
                    if (進行 <= 1) throw new Exception("★詰手解析異常（初手の「同」）...");
                    if (a前指手.指手種 != 0)
                        throw new Exception("★詰手解析異常（直前の指手がボカスカ手）...");
                    v先位置 = a前指手.先位置;
                } else if (Regex.IsMatch(v先表記, @"^\d\d同$")) {
                    if (進行 <= 1) throw new Exception("★詰手解析異常（初手の「同」）...");
                    v先位置 = int.Parse(v先表記.Substring(0, 2));
                } else {
                    v先位置 = int.Parse(v先表記);
                }

                //駒CDを取得する、誘導棋の場合もあるので調整する
                Enm駒CD v駒CD = Enm駒CD.未;
                foreach (Cls駒適用 v駒 in a作品.指手駒連) {
                    if (v駒表記 == v駒.駒面
                  || (v駒表記[0] == '$' && v駒.駒属性.HasFlag(Enm駒属性.王) && v駒表記.Substring(1) == v駒.駒面)) {
                        v駒CD = v駒.駒CD;
                        break;
                    }
                }
                if (v駒CD == 0) throw new Exception($"★詰手解析異常（駒異常）...\r\n第{進行}手目 {a生指手}");

                //成生移動かを判定する
                Enm手相 v手相 = Enm手相.未;
                if (v成生表記 == "成") {
                    v手相 = Enm手相.成;
                } else if (v成生表記 == "生") {
                    v手相 = Enm手相.生;
                }

                int v元位置 = 0;
                if (v元位置表記 != "") {
                    v元位置 = int.Parse(v元位置表記);
                } else {
                    v元位置 = -1;
                    v手相 = Enm手相.打;
                }

                //駒属性を取得する
                Enm駒属性 v駒属性 = (手番 == Enm手番.攻番) ? Enm駒属性.攻方 : Enm駒属性.受方;
                v駒属性 |= a作品.駒適用辞書[v駒CD].駒属性 & Enm駒属性.中;

                //作成指手を得るために、指手の各要素を編集する
                string v駒面 = a作品.駒適用辞書[v駒CD].駒面;
                string v先 = $"{v先位置}";
                if (a前指手.指手種 == 0 && v先位置 == a前指手.先位置) {
                    v先 = "同"; //「同」補正
                } else if (a前指手.指手種 == Enm指手種.ボカスカ && a前指手.先位置連.Contains(v先位置)) {
                    v先 = $"{v先位置}同"; //「同」補正
                }
                // Candidates come from the ordinary 元位置候補生成 through its overload, not the ボカスカ
                // variant.
                int[] v元位置候補 = 元位置候補生成(a作品, 進行, v駒CD, v駒属性, v先位置);
                if (v元位置 == -1 && v元位置候補.Length == 0) {
                    v手相 = Enm手相.未;
                }
                string v相 = (v手相 == 0) ? "" : Enum.GetName(typeof(Enm手相), v手相);
                string v方向 = "";
                if (v元位置 != -1 && v元位置候補.Length >= 2) {
                    int[] v別元列 = v元位置候補.Where(x => x != v元位置).ToArray();
                    // The overload places 先位置 and 元位置 on the instance for 方向編集 and clears them,
                    // with 手相3, afterwards.
                    v方向 = 方向編集(v別元列, v先位置, v元位置);
                }

                v正指手.Append(v先 + v駒面 + v相 + v方向 + ",");
                駒CD連.Add(v駒CD);
                駒属性連.Add(v駒属性);
                先位置連.Add(v先位置);
                元位置連.Add(v元位置);
                手相連.Add(v手相);
            }
            v正指手.Append(")");
            正指手 = v正指手.ToString().Replace(",)", ")");
        }

        //-----------------------------------------------------------
        //複分ボカスカショートチェス棋譜の指手解析

        private void ボカスカチェス指手解析(string a生指手, Cls指手 a前指手, Cls作品 a作品, MatchCollection a分判定) {
            生指手 = a生指手;
            手番 = a作品.途中手番(進行, a前指手, Enm指手種.通常);
            指手種 = Enm指手種.ボカスカ;
            駒CD連 = new List<Enm駒CD>();
            駒属性連 = new List<Enm駒属性>();
            先位置連 = new List<int>();
            元位置連 = new List<int>();
            手相連 = new List<Enm手相>();
            StringBuilder v正指手 = new("(");
            bool v初回Q = true;
            Enm駒CD v駒CD = Enm駒CD.未;

            foreach (Match v分 in a分判定) {
                // The first Match is the "piece{" header: it fixes the piece for every item and
                // adds no item itself.
                if (v初回Q) {
                    //最初の一致は動かす駒を表す
                    v初回Q = false;
                    string v駒表記 = v分.Groups[1].Value;
                    v駒CD = Enm駒CD.未;
                    foreach (Cls駒適用 v駒 in a作品.指手駒連) {
                        if (v駒表記 == v駒.駒面
                      || (v駒表記[0] == '$' && v駒.駒属性.HasFlag(Enm駒属性.王) && v駒表記.Substring(1) == v駒.駒面)) {
                            v駒CD = v駒.駒CD;
                            break;
                        }
                    }
                    if (v駒CD == 0) throw new Exception($"★詰手解析異常（駒異常）...\r\n第{進行}手目 {a生指手}");
                    continue;
                }

                string v元位置表記 = v分.Groups[2].Value;
                string v先位置表記 = v分.Groups[4].Value;
                // An item whose origin text equals its destination text, such as "55-55", is
                // skipped.
                if (v先位置表記 == v元位置表記) continue;
                string v成表記 = v分.Groups[5].Value;

                int v元位置 = 0;
                Enm手相 v手相 = Enm手相.未;
                if (v元位置表記 == "") {
                    v手相 = Enm手相.打;
                    v元位置 = -1;
                } else {
                    v元位置 = int.Parse(v元位置表記);
                }
                int v先位置 = int.Parse(v先位置表記);
                if (v成表記 != "") {
                    v手相 = Enm手相.成;
                }

                //駒属性を取得する
                Enm駒属性 v駒属性 = (手番 == Enm手番.攻番) ? Enm駒属性.攻方 : Enm駒属性.受方;
                v駒属性 |= a作品.駒適用辞書[v駒CD].駒属性 & Enm駒属性.中;

                //作成指手を得るために、指手の各要素を編集する
                string v駒面 = a作品.駒適用辞書[v駒CD].駒面;
                string v先 = $"{v先位置}";
                if (a前指手.指手種 == 0 && v先位置 == a前指手.先位置) {
                    v先 = "同"; //「同」補正
                } else if (a前指手.指手種 == Enm指手種.ボカスカ && a前指手.先位置連.Contains(v先位置)) {
                    v先 = $"{v先位置}同"; //「同」補正
                }
                int[] v元位置候補 = 元位置候補生成(a作品, 進行, v駒CD, v駒属性, v先位置);
                if (v元位置 == -1) {
                    if (v元位置候補.Length == 0) {
                        v手相 = Enm手相.未;
                    }
                } else if (a作品.成属性P(v駒CD) && (v手相 & Enm手相.成_生) == 0) {
                    if ((v駒属性.HasFlag(Enm駒属性.攻) && (v元位置 % 10 <= a作品.攻成段 || v先位置 % 10 <= a作品.攻成段))
                        || (v駒属性.HasFlag(Enm駒属性.受) && (v元位置 % 10 >= a作品.受成段 || v先位置 % 10 >= a作品.受成段))) {
                        v手相 = Enm手相.生;
                    }
                }
                string v相 = (v手相 == 0) ? "" : Enum.GetName(typeof(Enm手相), v手相);
                string v方向 = "";
                if (v元位置 != -1 && v元位置候補.Length >= 2) {
                    int[] v別元列 = v元位置候補.Where(x => x != v元位置).ToArray();
                    v方向 = 方向編集(v別元列, v先位置, v元位置);
                }

                v正指手.Append(v先 + v駒面 + v相 + v方向 + ",");
                駒CD連.Add(v駒CD);
                駒属性連.Add(v駒属性);
                先位置連.Add(v先位置);
                元位置連.Add(v元位置);
                手相連.Add(v手相);
            }
            v正指手.Append(")");
            正指手 = v正指手.ToString().Replace(",)", ")");
        }

        //-----------------------------------------------------------
        //メソッド：駒・駒属性・先位置を一時的に設定して元位置候補を生成する

        private int[] 元位置候補生成(Cls作品 a作品, int a進行, Enm駒CD a駒CD, Enm駒属性 a駒属性, int a先位置) {
            // The two-argument form reads 駒CD, 駒属性 and 先位置 from the instance, so they are set for
            // the call and then reset to 未 and 0, overwriting whatever they held.
            駒CD = a駒CD;
            駒属性 = a駒属性;
            先位置 = a先位置;
            int[] v候補 = 元位置候補生成(a作品, 進行);
            駒CD = Enm駒CD.未;
            駒属性 = Enm駒属性.未;
            先位置 = 0;
            return v候補;
        }

        //-----------------------------------------------------------
        //メソッド：移動駒の元位置候補を生成する

        private int[] 元位置候補生成(Cls作品 a作品, int a進行) {
            // Board code of the moving piece, from this instance through Utl.盤駒CD変換; squares of
            // the previous board holding that code are the starting list.
            Enm駒CD v盤駒CD = Utl.盤駒CD変換(this);
            Enm駒CD[] v前盤面 = a作品.局面連[a進行 - 1].盤面;
            // The board array is indexed by two-digit square, so Enumerable.Range over its length
            // yields squares directly.
            List<int> v位置連 = Enumerable.Range(0, v前盤面.Length).Where(i => v前盤面[i] == v盤駒CD).ToList();

            //マドラシでは麻痺している駒を除く
            if (a作品.条件.Contains("マドラシ") && a作品.局面連[a進行 - 1].盤情報.Length != 0) {
                // Under マドラシ squares whose 盤情報 is 麻痺 are dropped; an empty 盤情報 array skips this.
                v位置連 = v位置連.Where(x => a作品.局面連[a進行 - 1].盤情報[x] != Enm盤情報.麻痺).ToList();
            }
            // No such piece on the board gives an empty array.
            if (v位置連.Count == 0) return new int[0];

            //盤上に一枚だけの王駒や響・谺の駒は位置をそのまま候補とする
            if (a作品.駒適用辞書[v盤駒CD].駒属性.HasFlag(Enm駒属性.王) && v前盤面.Count(x => x == v盤駒CD) == 1)
                return v位置連.ToArray();
            // Like a 王-attribute piece that is alone on the board, a piece with any 響_谺 bit is
            // returned without checking whether it can reach 先位置.
            if ((a作品.駒適用辞書[v盤駒CD].駒属性 & Enm駒属性.響_谺) != 0)
                return v位置連.ToArray();

            //安南・背面は後ろ、安北・対面は前に隣接する駒の動きを参照する
            int v隣差 = 0;
            // Under 安南/背面 the neighbour one 段 higher (+1) is consulted for the attacker and one
            // lower for the defender; 安北/対面 reverse this. Example: attacker under 安南 with a piece
            // on 55 looks at 56.
            if (a作品.条件.Contains("安南") || a作品.条件.Contains("背面")) {
                v隣差 = (手番 == Enm手番.攻番) ? 1 : -1;
            } else if (a作品.条件.Contains("安北") || a作品.条件.Contains("対面")) {
                v隣差 = (手番 == Enm手番.攻番) ? -1 : 1;
            }

            //起点から跳の方向に戻りながら途中の枡が透過できるかを調べる
            bool 経路透過P(int a起点, int a筋跳, int a段跳, int a回数) {
                // Checks only the squares strictly between: from 起点, step back by 筋跳*10 + 段跳 n
                // times for n = 1 to 回数 - 1. Example: 起点 55, 筋跳 0, 段跳 -1, 回数 3 checks 56 and 57,
                // not 58.
                for (int n = 1; n < a回数; n++) {
                    if (!Utl.透過舛P(v前盤面[a起点 - (a筋跳 * n * 10 + a段跳 * n)])) return false;
                }
                return true;
            }

            List<int> v候補連 = new();
            foreach (int v位置 in v位置連) {
                // A piece moved by the defender uses the defender's code for movement, so a
                // neutral piece moves in the mover's direction.
                Enm駒CD v動CD = 駒属性.HasFlag(Enm駒属性.受) ? Utl.盤受駒CD変換(v盤駒CD) : v盤駒CD;  //中立駒は動かす側の向きで動く
                int v隣位置 = v位置 + v隣差;
                // The neighbour counts only if its 段 lies within 1 to 盤段数.
                if (v隣位置 % 10 >= 1 && v隣位置 % 10 <= a作品.盤段数) {
                    Enm駒CD v隣CD = v前盤面[v隣位置];
                    // 安南/安北 borrow the movement of a same-side neighbour; 対面/背面 borrow an opposing
                    // neighbour's, converted to the mover's side.
                    if (a作品.条件.Contains("安南") || a作品.条件.Contains("安北")) {
                        if (手番 == Enm手番.攻番 && Utl.攻方P(v隣CD)) {
                            v動CD = v隣CD;
                        } else if (手番 == Enm手番.受番 && Utl.受方P(v隣CD)) {
                            v動CD = v隣CD;
                        }
                    } else if (a作品.条件.Contains("対面") || a作品.条件.Contains("背面")) {
                        if (手番 == Enm手番.攻番 && Utl.受方P(v隣CD)) {
                            v動CD = Utl.盤攻受CD変換(v隣CD);
                        } else if (手番 == Enm手番.受番 && Utl.攻方P(v隣CD)) {
                            v動CD = Utl.盤攻受CD変換(v隣CD);
                        }
                    }
                }

                bool v到達Q = false;
                // 跳元表[先位置] lists, per movement, the ways a piece could have come to 先位置; only
                // entries whose 元位置 is this square are tried, and the first reachable one accepts
                // the square.
                foreach (List<Cls跳績> v跳績連 in a作品.駒適用辞書[v動CD].跳元表[先位置]) {
                    foreach (Cls跳績 v跳 in v跳績連.Where(x => x.元位置 == v位置)) {
                        // 次回数 0 is a single leg; 参回数 0 is two legs through 次位置, which must hold a
                        // piece (an opponent's under 跳則 彼); otherwise three legs through 参位置 and
                        // 次位置, both occupied. Every leg's intermediate squares must pass Utl.透過舛P.
                        if (v跳.次回数 == 0) {
                            //一段の跳
                            v到達Q = 経路透過P(先位置, v跳.筋跳, v跳.段跳, v跳.回数);
                        } else if (v跳.参回数 == 0) {
                            //二段の跳、中継枡に駒が必要
                            Enm駒CD v次CD = v前盤面[v跳.次位置];
                            if (!Utl.駒存在P(v次CD)) continue;
                            if (v跳.跳則 == Enm跳則.彼
                              && (駒属性.HasFlag(Enm駒属性.攻) ? !Utl.受方P(v次CD) : !Utl.攻方P(v次CD))) continue;
                            v到達Q = 経路透過P(先位置, v跳.次筋跳, v跳.次段跳, v跳.次回数)
                                && 経路透過P(v跳.次位置, v跳.筋跳, v跳.段跳, v跳.回数);
                        } else {
                            //三段の跳、二つの中継枡に駒が必要
                            v到達Q = Utl.駒存在P(v前盤面[v跳.次位置])
                                && Utl.駒存在P(v前盤面[v跳.参位置])
                                && 経路透過P(先位置, v跳.参筋跳, v跳.参段跳, v跳.参回数)
                                && 経路透過P(v跳.参位置, v跳.次筋跳, v跳.次段跳, v跳.次回数)
                                && 経路透過P(v跳.次位置, v跳.筋跳, v跳.段跳, v跳.回数);
                        }
                        if (v到達Q) break;
                    }
                    if (v到達Q) break;
                }
                if (v到達Q) v候補連.Add(v位置);
            }
            return v候補連.ToArray();
        }

        //-----------------------------------------------------------
        //メソッド：駒・駒属性・先位置を一時的に設定してボカスカの元位置候補を生成する

        private int[] ボカスカ元位置候補生成(Cls作品 a作品, int a進行, Enm駒CD a駒CD, Enm駒属性 a駒属性, int a先位置) {
            // Same temporary set-and-reset as the ordinary overload.
            駒CD = a駒CD;
            駒属性 = a駒属性;
            先位置 = a先位置;
            int[] v候補 = ボカスカ元位置候補生成(a作品, 進行);
            駒CD = Enm駒CD.未;
            駒属性 = Enm駒属性.未;
            先位置 = 0;
            return v候補;
        }

        //-----------------------------------------------------------
        //メソッド：ボカスカの元位置候補を生成する、同種の駒は飛び越せる

        private int[] ボカスカ元位置候補生成(Cls作品 a作品, int a進行) {
            // Like 元位置候補生成 but without マドラシ, 響_谺 or neighbour rules and with single-leg paths
            // only; an intermediate square may hold what Utl.透過舛P accepts or a piece of the same
            // code.
            Enm駒CD v盤駒CD = Utl.盤駒CD変換(this);
            Enm駒CD[] v前盤面 = a作品.局面連[a進行 - 1].盤面;
            List<int> v位置連 = Enumerable.Range(0, v前盤面.Length).Where(i => v前盤面[i] == v盤駒CD).ToList();
            if (v位置連.Count == 0) return new int[0];

            if (a作品.駒適用辞書[v盤駒CD].駒属性.HasFlag(Enm駒属性.王) && v前盤面.Count(x => x == v盤駒CD) == 1)
                return v位置連.ToArray();

            List<int> v候補連 = new();
            foreach (int v位置 in v位置連) {
                bool v到達Q = false;
                foreach (List<Cls跳績> v跳績連 in a作品.駒適用辞書[v盤駒CD].跳元表[先位置]) {
                    foreach (Cls跳績 v跳 in v跳績連.Where(x => x.元位置 == v位置)) {
                        v到達Q = true;
                        for (int n = 1; n < v跳.回数; n++) {
                            // Example: 先位置 55, 筋跳 0, 段跳 -1 and n = 1 gives 56.
                            int v経由位置 = 先位置 - (v跳.筋跳 * n * 10 + v跳.段跳 * n);
                            if (!Utl.透過舛P(v前盤面[v経由位置]) && v前盤面[v経由位置] != v盤駒CD) {
                                v到達Q = false;
                                break;
                            }
                        }
                        if (v到達Q) break;
                    }
                    if (v到達Q) break;
                }
                if (v到達Q) v候補連.Add(v位置);
            }
            return v候補連.ToArray();
        }

        //-----------------------------------------------------------
        //メソッド：駒属性・先位置・方向を一時的に設定して元位置を検索する

        private int 元位置検索(int[] a候補列, Enm駒属性 a駒属性, int a先位置, Enm手相3 a手相3) {
            // Places the item's 駒属性, 先位置 and 手相3 on the instance for the search and resets them;
            // 元位置 may still be changed by the search.
            駒属性 = a駒属性;
            先位置 = a先位置;
            手相3 = a手相3;
            int v元位置 = 元位置検索(a候補列, Enm手相3補足.跳なし);
            駒属性 = Enm駒属性.未;
            先位置 = 0;
            手相3 = Enm手相3.未;
            return v元位置;
        }

        //-----------------------------------------------------------
        //メソッド：方向指定に従って候補から元位置を確定する

        private int 元位置検索(int[] a候補列, Enm手相3補足 a跳使用状況 = Enm手相3補足.跳なし) {
            // Splits the destination into 筋 (tens) and 段 (units), and the direction into its
            // horizontal (右/左/直) and vertical (上/引/寄/跳) parts.
            int v先筋 = 先位置 / 10;
            int v先段 = 先位置 % 10;
            Enm手相3 v横 = 手相3 & Enm手相3.右_左_直;
            Enm手相3 v縦 = 手相3 & Enm手相3.上_引_寄_跳;

            // Without any direction the filtering is skipped and the branch record below decides.
            if (v横 != 0 || v縦 != 0) {
                //初回は同筋を右左から外して絞り込み、絞り切れないときは同筋を残して絞り込む
                foreach (bool v厳格Q in new[] { true, false }) {
                    // Two passes: the strict one also removes same-筋 candidates for 右 and 左, the
                    // lenient one keeps them. A pass leaving exactly one candidate ends the
                    // search; zero or several go on.
                    List<int> v残候補 = new(a候補列);
                    foreach (int v候補 in a候補列) {
                        int v元筋 = v候補 / 10;
                        int v元段 = v候補 % 10;
                        bool v攻Q = 駒属性.HasFlag(Enm駒属性.攻);
                        bool v受Q = 駒属性.HasFlag(Enm駒属性.受);
                        switch (v横) {
                            case Enm手相3.右:
                                // For 攻, 右 keeps origins with a lower 筋: to 55, 44 stays, 64 goes,
                                // and 54 goes only in the strict pass. 受 is mirrored.
                                if ((v攻Q && (v厳格Q ? v先筋 <= v元筋 : v先筋 < v元筋))
                                  || (v受Q && (v厳格Q ? v先筋 >= v元筋 : v先筋 > v元筋)))
                                    v残候補.Remove(v候補);
                                break;
                            case Enm手相3.左:
                                // 左 mirrors 右: for 攻 it keeps origins with a higher 筋.
                                if ((v攻Q && (v厳格Q ? v先筋 >= v元筋 : v先筋 > v元筋))
                                  || (v受Q && (v厳格Q ? v先筋 <= v元筋 : v先筋 < v元筋)))
                                    v残候補.Remove(v候補);
                                break;
                            case Enm手相3.直:
                                // 直 keeps only the same 筋.
                                if (v先筋 != v元筋) v残候補.Remove(v候補);
                                break;
                        }
                        switch (v縦) {
                            case Enm手相3.上:
                                // For 攻, 上 keeps origins with a higher 段 (受 mirrored). With 跳あり it
                                // also drops origins on another 筋 that are not diagonal: to 55, 66
                                // passes (1 and 1), 76 is removed (2 and 1).
                                if ((v攻Q && v先段 >= v元段) || (v受Q && v先段 <= v元段)
                                  || (a跳使用状況 == Enm手相3補足.跳あり && v先筋 != v元筋
                                    && Math.Abs(v先筋 - v元筋) != Math.Abs(v先段 - v元段)))
                                    v残候補.Remove(v候補);
                                break;
                            case Enm手相3.引:
                                // 引 keeps, for 攻, origins with a lower 段.
                                if ((v攻Q && v先段 <= v元段) || (v受Q && v先段 >= v元段))
                                    v残候補.Remove(v候補);
                                break;
                            case Enm手相3.寄:
                                // 寄 keeps only the same 段.
                                if (v先段 != v元段) v残候補.Remove(v候補);
                                break;
                            case Enm手相3.跳:
                                // 跳 keeps, for 攻, origins at least two 段 behind: to 55 it keeps 57
                                // and removes 56; 受 is mirrored.
                                if ((v攻Q && v先段 + 1 >= v元段) || (v受Q && v先段 - 1 <= v元段))
                                    v残候補.Remove(v候補);
                                break;
                        }
                    }
                    if (v残候補.Count == 1) return v残候補[0];
                }

                //「直」だけなら「上」を、「引」だけなら「直」を補って検索し直す
                if (v横 == Enm手相3.直 && v縦 == 0) {
                    // '直' alone is retried as 直上 and '引' alone as 直引; after one retry these
                    // conditions no longer hold, so the recursion stops. The widened 手相3 stays on
                    // the instance.
                    手相3 |= Enm手相3.上;
                    return 元位置検索(a候補列, Enm手相3補足.跳なし);
                }
                if (v横 == 0 && v縦 == Enm手相3.引) {
                    手相3 |= Enm手相3.直;
                    return 元位置検索(a候補列, Enm手相3補足.跳なし);
                }
            }

            //絞り切れないときは指手分岐を記録して仮の元位置を採る
            int v仮元位置;
            // Still ambiguous: the static Cls異常指手.指手分岐連 holds one entry per branching 進行. An
            // existing entry supplies the origin to try; -1 from it throws Exc指手例外 with this 進行 if
            // an earlier branch exists, otherwise records via Utl.自動修正記録 and throws with "-1".
            // Without an entry one is added and the first candidate taken.
            if (Cls異常指手.指手分岐連.Any(x => x.分岐進行 == 進行)) {
                Cls異常指手 v分岐 = Cls異常指手.指手分岐連.Find(x => x.分岐進行 == 進行);
                v仮元位置 = v分岐.移動元候補取得();
                if (v仮元位置 == -1) {
                    if (Cls異常指手.指手分岐連.Any(x => x.分岐進行 < 進行))
                        throw new Exc指手例外($"{進行}");
                    Utl.自動修正記録(-1, "", 0, "");
                    throw new Exc指手例外("-1");
                }
            } else {
                Cls異常指手.指手分岐連.Add(new Cls異常指手(進行, a候補列.ToList()));
                v仮元位置 = a候補列[0];
            }

            //仮の元位置による方向表記が元の表記と異なるときは自動修正として記録する
            Match v棋譜判定 = Regex.Match(生指手, Re伝統棋譜);
            // Groups 6 and 7 of the traditional pattern are the written direction; for texts in
            // other notations they are empty. A written direction that differs from the computed
            // one is recorded with Utl.自動修正記録.
            string v元方表記 = v棋譜判定.Groups[6].Value + v棋譜判定.Groups[7].Value;
            // 手相3 is cleared so that 方向編集 builds the direction from nothing.
            手相3 = Enm手相3.未;
            int[] v別元列 = a候補列.Where(x => x != v仮元位置).ToArray();
            // 方向編集 reads 元位置, so the provisional origin is stored first.
            元位置 = v仮元位置;
            string v方向 = 方向編集(v別元列);
            if (v方向 != v元方表記) {
                Utl.自動修正記録(進行, 生指手, v仮元位置, v方向);
            }
            return v仮元位置;
        }

        //-----------------------------------------------------------
        //メソッド：先位置・元位置を一時的に設定して方向を編集する

        private string 方向編集(int[] a別元列, int a先位置, int a元位置) {
            // Places 先位置 and 元位置 for 方向編集 and clears them, plus 手相3, afterwards.
            先位置 = a先位置;
            元位置 = a元位置;
            string v方向 = 方向編集(a別元列);
            先位置 = 0;
            元位置 = 0;
            手相3 = Enm手相3.未;
            return v方向;
        }

        //-----------------------------------------------------------
        //メソッド：他の候補と区別できる方向表記を編集する

        private string 方向編集(int[] a別元列) {
            int v先筋 = 先位置 / 10;
            int v先段 = 先位置 % 10;
            bool v攻番Q = 手番 == Enm手番.攻番;

            //先位置から見た元位置の方向を求める
            Enm手相3 方向取得(int a元筋, int a元段) {
                // For 攻番 an origin with a larger 段 than the destination is 上 and one with a
                // smaller 筋 is 右; an equal 段 is 寄 and an equal 筋 is 直. 受番 is mirrored.
                Enm手相3 v方向 = (v先段 < a元段) ? (v攻番Q ? Enm手相3.上 : Enm手相3.引)
                    : (v先段 > a元段) ? (v攻番Q ? Enm手相3.引 : Enm手相3.上)
                    : Enm手相3.寄;
                v方向 |= (v先筋 < a元筋) ? (v攻番Q ? Enm手相3.左 : Enm手相3.右)
                    : (v先筋 > a元筋) ? (v攻番Q ? Enm手相3.右 : Enm手相3.左)
                    : Enm手相3.直;
                return v方向;
            }

            // The own direction is OR-ed into 手相3, so a caller wanting a fresh result clears it
            // first.
            手相3 |= 方向取得(元位置 / 10, 元位置 % 10);

            List<Enm手相3> v別方向連 = new();
            Enm手相3 v別方向和 = Enm手相3.未;
            // v別方向和 collects every direction bit used by the other candidates; v別方向連 keeps each
            // combined direction for the exact-clash test.
            foreach (int v別元 in a別元列) {
                Enm手相3 v別方向 = 方向取得(v別元 / 10, v別元 % 10);
                v別方向和 |= v別方向;
                v別方向連.Add(v別方向);
            }

            Enm手相3 v縦 = 手相3 & Enm手相3.上_引_寄_跳;
            Enm手相3 v横 = 手相3 & Enm手相3.右_左_直;

            //縦の動きだけで区別できるとき
            if ((v別方向和 & v縦) == 0) {
                // No other candidate shares the vertical bit, so the vertical word alone is
                // enough. Example: 攻番 to 55 from 56 (直上) against another from 45 (右寄): 上 is
                // unshared and "上" is returned.
                手相3 &= ~v横;
                return Enum.GetName(typeof(Enm手相3), v縦);
            }
            //横の位置だけで区別できるとき
            if ((v別方向和 & v横) == 0) {
                // Otherwise, if the horizontal bit is unshared, the horizontal word is used,
                // except that 直引 prints as 引.
                if (手相3 == Enm手相3.直引 && v縦 == Enm手相3.引) {
                    手相3 = Enm手相3.引;
                    return Enum.GetName(typeof(Enm手相3), Enm手相3.引);
                }
                手相3 &= ~v縦;
                return Enum.GetName(typeof(Enm手相3), v横);
            }
            //方向では区別できないときは元位置を明示する
            if (v別方向連.Contains(手相3)) {
                // Another candidate has exactly the same combined direction, so no word separates
                // them and the origin is printed as "(NN)".
                return $"({元位置})";
            }
            // Otherwise horizontal and vertical words are joined, with 直上 shortened to 直 and 直引 to
            // 引.
            string v方 = Enum.GetName(typeof(Enm手相3), v横) + Enum.GetName(typeof(Enm手相3), v縦);
            if (v方 == "直上") return "直";
            if (v方 == "直引") return "引";
            return v方;
        }

        //-----------------------------------------------------------
        //メソッド：伝統式の方向表記が使えないかを判定する

        private bool 伝統式不可P(Cls作品 a作品) {
            // True when the piece's base definition has no 跳能連 entries, or when 条件 matches one of
            // the listed rule names; callers then print an explicit "(origin)" instead of a
            // direction word.
            Enm駒ID v駒ID = a作品.駒適用辞書[駒CD].駒ID;
            return a作品.駒基礎辞書[v駒ID].跳能連.Count == 0
                || Regex.IsMatch(a作品.条件, "安[騎×]|対×|(ネコ)?ネコ鮮|点鏡");
        }
    }
}
