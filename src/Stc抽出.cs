/*
 * Turns a list of text lines into a list of Cls作品 problem records by recognizing which of five
 * textual layouts the lines use and running the matching cutter over them. 作品抽出 probes the lines
 * with the regex constants below in a fixed order (XML tags, FDB markers, 柿木 headers, compact FM
 * output, then board-diagram output) and dispatches to the first layout that fits. The looping
 * extractors call their cutter repeatedly, and each cutter consumes what it reads (by blanking
 * lines, by dropping lines, or by setting 済Q on Cls作業文書 wrappers), so the next call yields the
 * next problem, up to Stc主制御.最大作品数. The cutters share helper steps: ルール条件手数解析 parses the rule and
 * move-count text, board and hand lines fill 盤面行 and the 持駒行 fields, the piece-definition
 * converters append to 駒定義行, then 駒定義行整理 removes duplicates before Cls駒基礎.駒基礎辞書拡張 runs. In the
 * looping extractors, an exception from one problem is shown in a message box and the loop moves
 * on, unless the message mentions OutOfMemoryException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;

namespace FmView3 {
    /// <summary>
    /// Holds no mutable static state of its own; all working state lives in the Cls作品 being built
    /// and in the line lists passed in, which the cutters modify as they consume them.
    /// </summary>
    internal static class Stc抽出 {
        /// <summary>
        /// A line that starts with "/" followed by an ASCII capital letter, such as an "/EFP=..."
        /// option; these are kept in オプション行 and later read by Efp駒定義変換.
        /// </summary>
        const string Reオプション行 = @"^/[A-Z].*";
        /// <summary>
        /// A piece definition such as "face: name", optionally followed by "&gt;&gt; face: name"
        /// for a promoted form or "&gt;face", or a カメレオン chain; then an optional "[a+b]" count and
        /// an optional 取捨て. Group 1 holds the definition without the bracketed count and without
        /// 取捨て; the FDB and XML cutters keep group 1, while the board-output cutter keeps the whole
        /// match.
        /// </summary>
        const string Re駒定義行 = @"^((\w[A-Z]?[：:]\s*カメレオン\s*(\w[A-Z]?({=\w[A-Z]?})?>)+\s*)|((n?\S[A-Z]?[：:][^>]+)((>>\s*(n?\w[A-Z]?[：:][^[]+))|(>\w[A-Z]?))?))(\[\d+(\+\d+)?\])?(,?\s*取捨て)?";
        const string ReFmo開始行 = @"\d{4}-\d{2}-\d{2} \d{2}:\d{2}:\d{2}|\w{3} \w{3}\s+\d{1,2} \d{2}:\d{2}:\d{2} \d{4}|Copyright\(c\)";
        const string Re筋字行 = " ３ ２ １| 3  2  1";
        /// <summary>
        /// A frame line "+---...---+"; the board-output cutter divides the dash count by three to
        /// get the file count, so 27 dashes give 9 files.
        /// </summary>
        const string Re横枠行 = @"^\+(?:(?:---)+)\+";
        /// <summary>
        /// A hand line: any prefix ending in 持駒, a colon, then なし or a run of faces with optional
        /// counts.
        /// </summary>
        const string Re持駒行 = @"^\w*持駒[：:]\s*(?:なし|(?:n?\w[A-Z]?\d*\s?)+)";
        /// <summary>
        /// A board row: "|", then cells made of one marker character (space, v, _, ~, n, + or x)
        /// and a face with an optional capital-letter suffix, then "|" and a rank label. Group 1,
        /// the cell text, is what 盤面切出し stores as a row.
        /// </summary>
        const string Re盤面行 = @"^\|((?:[\sv_~n+x]\S[A-Z]?)+)\|\w";
        /// <summary>
        /// A move line: an optional side mark, then either a destination square or 同 with optional
        /// "-from", optional v/$/n prefixes and the piece face (group 1), or an optional square
        /// with a piece and 持 (group 2), or a lone "／". Cls作業文書 inspects group 1 to reject lines
        /// whose captured face starts with a digit.
        /// </summary>
        const string Re指手行 = @"^(?:▲|△|▽)?(?:(?:(?:\d\d)同?|同)(?:-\d\d)?v?\$?n?(\w[A-Z]?)|(?:\d\d)?n?(\w[A-Z]?)持|／)";
        /// <summary>
        /// まで or 迄, optionally followed by a move count that may use a thousands comma and an
        /// optional "+1", then 手.
        /// </summary>
        const string Reまで行 = @"(?:まで|迄)(?:\s*(?:\d+|\d{1,3},\d{3})(?:\+1)?手)?";
        const string Re柿木開始行 = @"^# --- Kifu\s";
        /// <summary>
        /// A numbered 柿木 move line: a full-width file and kanji rank or 同 plus an ideographic
        /// space, an optional 成, the piece, and either "(from)" or 打.
        /// </summary>
        const string Re柿木指手行 = "^\\d+\\s+(?:(?:[１２３４５６７８９][一二三四五六七八九]|同\u3000)成?\\w(?:成?\\(\\d\\d\\)|打))\\s*";
        /// <summary>
        /// The same move without the leading number, with the move itself in group 1; used after
        /// Cls作業文書 has stripped the number.
        /// </summary>
        const string Re柿木指手行2 = "^((?:[１２３４５６７８９][一二三四五六七八九]|同\u3000)成?\\w(?:成?\\(\\d\\d\\)|打))\\s*";
        /// <summary>
        /// A chess-style move: piece, optional "{", optional from-square, then "-" or "x" with a
        /// captured piece, the target square, and an optional "=piece" promotion.
        /// </summary>
        const string Reチェス指手行 = @"^(?:▲|△|▽)?n?\w[A-Z]?\{?(?:\d\d)?(?:-|xn?\w[A-Z]?)\d\d(?:=n?\w[A-Z]?)?";
        const string Re新Fm指手行 = @"^(?:▲|△|▽)?(?:\d\d)?n?\w[A-Z]?(?:-|xn?\w[A-Z]?)\d\d(?:=n?\w[A-Z]?)?";
        /// <summary>
        /// A move line in ボカスカ notation, either opening with "(" and a square or 同, or a piece
        /// followed by "{" and one or more from/to pieces separated by commas.
        /// </summary>
        const string Reボカスカ指手行 = @"^\((?:\d\d同?|同)\$?n?\w[A-Z]?|\$?n?\w[A-Z]?\{(?:(?:\d\d)?(?:-|x\$?n?\w[A-Z]?)\d\d(?:=\$?n?\w[A-Z]?)?,?)";
        const string Re衝立チョンボ指手行 = "^×";
        /// <summary>
        /// A move count: digits or a "1,234" style number in group 1, an optional "+n" second count
        /// in group 2, then 手; a leading "-" is matched but left outside both groups. For "17+1手"
        /// group 1 is "17" and group 2 is "1"; for "1,234手" the plain-digit branch fails at the
        /// comma, so the comma branch yields "1,234".
        /// </summary>
        const string Re手数 = @"-?(\d+|\d{1,3},\d{3})(?:\+(\d+|\d{1,3},\d{3}))?\s*手";
        /// <summary>
        /// The main rule word, e.g. ばか詰, 協力自玉詰 or 詰将棋; ルール条件手数解析 normalizes the matched text
        /// through Utl.ルール正規化.
        /// </summary>
        const string Reルール = "((((最善|かしこ|協力|ばか|悪魔|最悪|天使|連続)?(自[王玉分己殺])?)|連続(協力|ばか))(詰|ステイルメイト))|((自[王玉分己殺])(詰|ステイルメイト))|((最善|かしこ|協力|ばか|悪魔|最悪)(千日手|手順|逃れ))|詰将棋|入れ?替え?パズル|寝済み?の花嫁|詰|必至";
        /// <summary>
        /// A retrograde rule marker; when present, ルール条件手数解析 treats the first count as the
        /// retrograde count and looks for a second count.
        /// </summary>
        const string Re逆算ルール = "(受方連続)?(自由)?(協力逆算|レトロ)";
        /// <summary>
        /// A chain of optional condition words; every part is optional, so this pattern also
        /// produces empty matches, which 条件P and ルール条件手数解析 skip.
        /// </summary>
        const string Re条件 = "((強欲|禁欲|(攻方)?取禁)?((絶対)?成禁)?(安[南北騎×]|対[面鮮×]|背面|(ネコ)?ネコ鮮|点?鏡|天竺)?([KＫ]?マドラシ|MADRASI|ISARDAM(-K)?([(（]タイプB[)）])?)?((アンチ)?キルケ|((ANTI-?)CIRCE)|PWC)?(KOKO)?(MESSIGNY([(（](欧州式|日本式)[)）])?)?((ANTI-?)?ANDERNACH)?(マキシ|ミニ)?(LORTAP)?(TAKE&MAKE)?(ALL-IN-SHOGI)?(ライフル)?(駒全マネ取?禁)?(打歩可?)?(指定手数|手数指定)?(駒余り禁)?(二玉|複玉)?(京都)?(ボカスカ)?(衝立|ついたて)?(非王手可|非連続王手)?(受先)?)";
        /// <summary>
        /// A trailing condition fixing the royal square, such as "玉位置[55]" or "王位置[55/51]",
        /// optionally preceded by the （二歩玉取無効） note.
        /// </summary>
        const string Re後置条件 = @"((（二歩[王玉]取無効）)?([王玉]位置\[(\d\d)(/(\d\d))?]))";
        /// <summary>
        /// One or more AFL tokens "n.&lt;square&gt;&lt;piece&gt;..." each followed by whitespace,
        /// optionally ending in "#". Because group 2 sits inside a repeated group, it keeps the
        /// number of the last token on the line.
        /// </summary>
        const string ReAfl条件 = @"^((\d+)\.([?\d][?\d]|同|=|異|~=|反)(\w|\*|○|●)(\d\d|\(\d\d\)|0|\(0\)|打)?(成|生)?((\w|\*)(x{\w+}|~x))?(\+|\+2|~\+)?!?\s+)+#?";
        /// <summary>
        /// The XML markers are compared against whole lines with all whitespace removed in the XML
        /// cutter, but 作品抽出 tests them as substrings.
        /// </summary>
        const string ReFmXml開始 = "<詰将棋>";
        const string ReFmXml終了 = "</詰将棋>";
        /// <summary>
        /// FDB start line (詰将棋： or 作品：); Fdb作品抽出 uses it to split the document into problems.
        /// </summary>
        const string ReFdb開始 = "(?:詰将棋|作品)：";
        const string ReFdb終了 = "／(?:詰将棋|作品)終了";

        static string Re持_筋_枠行 { get; } = Re持駒行 + "|" + Re筋字行 + "|" + Re横枠行;

        /// <summary>
        /// Maps full piece names, including English and katakana forms, to one-character faces.
        /// 駒名2定義 looks names up here, and 駒王駒定義変換 also uses ContainsValue so a bare face such as
        /// "Ｑ" is accepted as a name.
        /// </summary>
        static readonly Dictionary<string, string> 駒名駒面辞書 = new Dictionary<string, string> {
            {"歩兵", "歩"}, {"香車", "香"}, {"桂馬", "桂"}, {"銀将", "銀"}, {"金将", "金"}, {"角行", "角"}, {"飛車", "飛"},
            {"龍馬", "馬"}, {"龍王", "龍"}, {"クイーン", "Ｑ"}, {"Queen", "Ｑ"}, {"ナイトライダー", "夜"}, {"夜騎士", "夜"},
            {"Nightrider", "夜"}, {"ナイト", "騎"}, {"騎士", "騎"}, {"Knight", "騎"}, {"獅子", "獅"}, {"キャメル", "駱"},
            {"駱駝", "駱"}, {"ゼブラ", "縞"}, {"キリン", "き"}, {"きりん", "き"}, {"麒麟", "麒"}, {"鳳凰", "鳳"},
            {"Five-Leaper", "伍"}, {"Root-50-Leaper", "梧"}, {"グラスホッパー", "Ｇ"}, {"Grassopper", "Ｇ"},
            {"跳", "跳"}, {"駆", "駆"}
        };
        /// <summary>
        /// Anchored at the start of the rule text; each listed name is a key of 駒名駒面辞書, so the
        /// direct indexer in 駒王駒定義変換 finds a face. ナイトライダー precedes ナイト so the longer name wins.
        /// </summary>
        static readonly string REフェアリー駒リスト = @"^\s*(クイーン|Queen|ナイトライダー|夜騎士|Nightrider|ナイト|騎士|Knight|獅子|キャメル|駱駝|ゼブラ|キリン|きりん|麒麟|鳳凰|Five-Leaper|Root-50-Leaper|グラスホッパー|Grassopper)";
        /// <summary>
        /// Accepts move lines in every notation plus まで lines; the FDB cutter keeps every line
        /// matching it as a move.
        /// </summary>
        static readonly string Re指手orまで行 = Re指手行 + "|" + Reまで行 + "|" + Reチェス指手行 + "|" + Re新Fm指手行 + "|" + Re衝立チョンボ指手行;

        //	FM簡易出力ファイル抽出ルーチン群
        //
        static List<Cls作品> Fm簡易出力作品抽出(List<string> a文書) {
            // Each pass asks the cutter for the next problem in the same line list; the cutter
            // blanks the header it uses, so a later pass finds the following header, and a null
            // result or the problem cap ends the loop.
            List<Cls作品> o作品連 = new List<Cls作品>();
            for (; ; ) {
                try {
                    //	作品切出し
                    Cls作品 v作品 = Fm簡易出力作品切出し(a文書);
                    if (v作品 == null)
                        break;
                    v作品.作画用変換();
                    o作品連.Add(v作品);
                    if (o作品連.Count >= Stc主制御.最大作品数)
                        break;
                } catch (Exception ex) {
                    // The cutter blanks the header before any parsing that can throw, so a failed
                    // problem is not retried; the loop shows the message and moves to the next
                    // header unless memory ran out.
                    Utl.ExclamationBox(ex.Message);
                    if (ex.Message.Contains("System.OutOfMemoryException"))
                        break;
                }
            }
            return o作品連;
        }
        /// <summary>
        /// Scans from the top for the first header line that holds a rule word and a "#n" count;
        /// "/EF" option lines and quoted title lines met before it are stored on the problem and
        /// blanked so later passes do not take them again.
        /// </summary>
        static Cls作品 Fm簡易出力作品切出し(List<string> a文書) {
            //	作品切出し
            Cls作品 o作品 = new Cls作品("FM簡易出力");
            string v条件手順 = "";
            string v持駒 = "";
            int v盤面開始行 = -1;
            for (int i = 0; i < a文書.Count; i++) {
                // The header is split at its first whitespace: the part before it is the rule text
                // for ルール条件手数解析, the part after it is the position and count for 盤面持駒手数解析, and
                // reading of moves starts on the next line.
                if (Regex.IsMatch(a文書[i], Reルール) && Regex.IsMatch(a文書[i], @"##?\d+(\+\d+)?")) {
                    v条件手順 = Regex.Replace(a文書[i], @"\s+.*$", "");
                    v持駒 = Regex.Replace(a文書[i], @"^\S+\s+", "");
                    v盤面開始行 = i + 1;
                    // Blanking the header is what lets the next call to this cutter advance to the
                    // following problem.
                    a文書[i] = "";
                    break;
                } else if (a文書[i].StartsWith("/EF")) {
                    //	オプション行 (存分斎 4.3～)
                    o作品.オプション行.Add(a文書[i]);
                    a文書[i] = "";
                } else if (a文書[i].StartsWith("\"")) {
                    //	タイトル行 (存分斎 2.17～)
                    o作品.タイトル行 = a文書[i].Trim('"');
                    a文書[i] = "";
                }
            }
            // No header left means no more problems; the extractor loop stops on this null.
            if (v条件手順 == "")
                return null;
            // The success flag is not checked here. This must run before 盤面持駒手数解析, because that
            // method appends " n手" to the ルール条件手数行 set here and overrides 指定手数 with the "#n"
            // count.
            ルール条件手数解析(v条件手順, o作品);
            盤面持駒手数解析(v持駒, o作品);
            // The converters append definition lines that 駒定義行整理 then deduplicates, so both must
            // run before it and before 駒基礎辞書拡張 reads the result.
            Efp駒定義変換(o作品);
            駒王駒定義変換(o作品);
            駒定義行整理(o作品);
            //	各駒の性質を設定
            Cls駒基礎.駒基礎辞書拡張(o作品);

            // Moves are read from fresh Cls作業文書 wrappers of the lines after the header, so the 済Q
            // marks set while reading do not touch the caller's strings; the index -1 makes the
            // search start at the first wrapped line.
            List<Cls作業文書> v簡易文書連 = new List<Cls作業文書>
                (a文書.Skip(v盤面開始行).Select(x => new Cls作業文書(x)));
            int v最終検索行 = -1;
            Fmo系手順行処理(v簡易文書連, o作品, o作品.処理中手順, ref v最終検索行);

            return o作品;
        }
        //	FM簡易出力の持駒解析
        static void 盤面持駒手数解析(string a入力行, Cls作品 a作品) {
            Match v;
            // All whitespace is removed first, so the patterns below never need to allow for
            // spaces.
            string v行 = Regex.Replace(a入力行, @"\s", "");

            //	盤面初期化
            string v空盤面行 = "";
            // Builds one empty row of " ・" per file; with 5 files the row is " ・ ・ ・ ・ ・", and one
            // copy is appended per rank before pieces are placed.
            for (int i = 1; i <= a作品.盤筋数; i++) {
                v空盤面行 += " ・";
            }
            for (int i = 1; i <= a作品.盤段数; i++) {
                a作品.盤面行.Add(v空盤面行);
            }
            //	攻方配置
            v = Regex.Match(v行, "^([^+,]*)[+,]");
            if (v.Success) {
                盤面行設定(a作品, v, ' ');
            }
            //	受方配置
            v = Regex.Match(v行, @",([^+#]*)[+#]");
            if (v.Success) {
                盤面行設定(a作品, v, 'v');
            }
            //	攻方持駒
            v = Regex.Match(v行, @"^[^+,]*\+(.*),");
            if (v.Success) {
                a作品.攻方持駒行 = Regex.Replace(v.Groups[1].Value, @"\s*", "");
            } else {
                a作品.攻方持駒行 = "なし";
            }
            //	受方持駒
            v = Regex.Match(v行, @",[^+]*\+([^#]*)#");
            if (v.Success) {
                a作品.受方持駒行 = Regex.Replace(v.Groups[1].Value, @"\s*", "");
            }
            //	指定手数
            v = Regex.Match(v行, @"##?(\d+)(\+(\d+))?");
            if (v.Success) {
                if (v.Groups[1].Value != "") {
                    a作品.指定手数 = int.Parse(v.Groups[1].Value);
                    if (v.Groups[3].Value == "") {
                        a作品.ルール条件手数行 += string.Format(" {0}手", a作品.指定手数);
                    } else {
                        a作品.第2指定手数 = int.Parse(v.Groups[3].Value);
                        a作品.ルール条件手数行 += string.Format(" {0}+{1}手", a作品.指定手数, a作品.第2指定手数);
                    }
                }
            }
        }

        //	ｆｍ-DBファイル抽出ルーチン群
        //
        static List<Cls作品> Fdb作品抽出(List<string> a文書) {
            //	あらかじめ文頭の説明部分を削除しておけば..
            List<Cls作品> o作品連 = new List<Cls作品>();
            // Everything before the first FDB start line is dropped, so at every pass v文書[0] is
            // the start line of the current problem.
            List<string> v文書 = a文書.SkipWhile(x => Regex.IsMatch(x, ReFdb開始) == false).ToList();

            for (; ; ) {
                try {
                    //	作品切出し
                    Cls作品 v作品 = Fdb作品切出し(v文書);
                    if (v作品 == null) {
                        break;
                    }
                    v作品.作画用変換();
                    o作品連.Add(v作品);
                    if (o作品連.Count >= Stc主制御.最大作品数)
                        break;
                } catch (Exception ex) {
                    if (ex.Message.Contains("System.OutOfMemoryException")) {
                        Utl.ExclamationBox(ex.Message);
                        break;
                    }
                    // For the message, up to 15 lines of the failing problem are listed under a
                    // "---" line: the lines after its start line and before the next start line.
                    List<string> v空読み残り = v文書.Skip(1).TakeWhile(x => Regex.IsMatch(x, ReFdb開始) == false).Take(15).ToList();
                    StringBuilder v空読多行 = new StringBuilder();
                    v空読多行.Append("\r\n---");
                    foreach (var v in v空読み残り) {
                        v空読多行.Append("\r\n" + v);
                    }
                    Utl.ExclamationBox(ex.Message + v空読多行.ToString());
                }
                // Drops the current start line and everything up to the next one; once none is
                // left the list is empty, and the cutter's first pre-increment returns null,
                // ending the loop.
                v文書 = v文書.Skip(1).SkipWhile(x => Regex.IsMatch(x, ReFdb開始) == false).ToList();
            }
            return o作品連;
        }
        /// <summary>
        /// Reads one FDB record in three phases: labeled header fields up to the first 攻方：/受方：
        /// line, then board and hand lines up to 作意： or an end marker, then move lines up to an end
        /// marker. Running out of lines in the first two phases returns null instead of a partial
        /// problem.
        /// </summary>
        static Cls作品 Fdb作品切出し(List<string> a文書) {
            Cls作品 o作品 = new Cls作品("FDB");
            Match v;
            // The index starts at -1 because every phase pre-increments before reading a line.
            int i = -1;
            string v作者 = "";
            string v作品名 = "";
            string v発表場所 = "";
            string v発表年月 = "";
            string v規則 = "";
            string v詰条 = "";
            string v総手数 = "";
            // In a do-while, continue jumps to the loop test, so each branch ends by checking
            // whether the current line already starts the board section.
            do {
                if (++i >= a文書.Count) {
                    return null;
                } else if ((v = Regex.Match(a文書[i], @"作者：(.*)$")).Success) {
                    v作者 = v.Groups[1].Value;
                } else if ((v = Regex.Match(a文書[i], @"作品名：(.*)$")).Success) {
                    v作品名 = v.Groups[1].Value;
                } else if ((v = Regex.Match(a文書[i], @"発表場所：(.*)$")).Success) {
                    v発表場所 = v.Groups[1].Value;
                } else if ((v = Regex.Match(a文書[i], @"発表年月：(.*)$")).Success) {
                    v発表年月 = v.Groups[1].Value;
                } else if ((v = Regex.Match(a文書[i], @"備考：(.*)$")).Success) {
                    // A 備考 label with text on the same line is skipped; only an empty one opens a
                    // block, read up to ／備考終了, from which piece-definition lines (group 1) and
                    // option lines are kept.
                    if (v.Groups[1].Value != "") {
                        continue;
                    }
                    do {
                        if (++i >= a文書.Count) {
                            return null;
                        } else if ((v = Regex.Match(a文書[i], Re駒定義行)).Success) {
                            o作品.駒定義行.Add(v.Groups[1].Value);
                        } else if ((v = Regex.Match(a文書[i], Reオプション行)).Success) {
                            o作品.オプション行.Add(v.Value);
                        }
                    } while (Regex.IsMatch(a文書[i], "／備考終了") == false);
                    continue;
                } else if ((v = Regex.Match(a文書[i], "ルール：(.*)$")).Success) {
                    v規則 = v.Groups[1].Value;
                } else if ((v = Regex.Match(a文書[i], @"条件：(.*)$")).Success) {
                    v詰条 = v.Groups[1].Value;
                } else if ((v = Regex.Match(a文書[i], @"手数：(.*)$")).Success) {
                    v総手数 = v.Groups[1].Value;
                }
            } while (Regex.IsMatch(a文書[i], "[攻受]方：(.*)$") == false);
            // Steps back one line so the board loop's pre-increment reads the first 攻方/受方 line
            // again.
            --i;
            // The title joins author, work name, place and date with "/"; when the author is
            // missing the leading "/" is cut, so name "X" and date "Y" give "X/Y".
            if (v作者 != "") {
                o作品.タイトル行 = v作者 ?? "";
            }
            if (v作品名 != "") {
                o作品.タイトル行 += "/" + v作品名;
            }
            if (v発表場所 != "") {
                o作品.タイトル行 += "/" + v発表場所;
            }
            if (v発表年月 != "") {
                o作品.タイトル行 += "/" + v発表年月;
            }
            if (o作品.タイトル行.StartsWith("/")) {
                o作品.タイトル行 = o作品.タイトル行.Substring(1);
            }
            //	規則/詰条/総手数
            string v条件手数行 = v詰条 + v規則 + " " + v総手数;
            if (ルール条件手数解析(v条件手数行, o作品) == false) {
                throw new Exception("★ルール行がない？？...");
            }
            //	盤面サイズ
            if (Regex.IsMatch(v詰条, "京都|５五")) {
                o作品.盤筋数 = o作品.盤段数 = 5;
            } else if (Regex.IsMatch(v規則, "入れ?替え?パズル")) {
                o作品.盤筋数 = o作品.盤段数 = 9;
            } else if (Regex.IsMatch(v条件手数行, "禽将棋")) {
                o作品.盤筋数 = o作品.盤段数 = 7;
            } else {
                o作品.盤筋数 = o作品.盤段数 = 9;
            }

            //	盤面初期化
            string v空盤面行 = "";
            for (int j = 1; j <= o作品.盤筋数; j++) {
                v空盤面行 += " ・";
            }
            for (int j = 1; j <= o作品.盤段数; j++) {
                o作品.盤面行.Add(v空盤面行);
            }
            //	盤面、持駒
            do {
                if (++i >= a文書.Count) {
                    return null;
                } else if ((v = Regex.Match(a文書[i], "攻方：(.*)$")).Success) {
                    盤面行設定(o作品, v, ' ');
                } else if ((v = Regex.Match(a文書[i], "受方：(.*)$")).Success) {
                    盤面行設定(o作品, v, 'v');
                } else if ((v = Regex.Match(a文書[i], "攻方持駒：(.*)$")).Success) {
                    o作品.攻方持駒行 = Regex.Replace(v.Groups[1].Value, @"\s*", "");
                } else if ((v = Regex.Match(a文書[i], "受方持駒：(.*)$")).Success) {
                    o作品.受方持駒行 = Regex.Replace(v.Groups[1].Value, @"\s*", "");
                }
            } while (Regex.IsMatch(a文書[i], @"作意：|／(作品|詰将棋)終了") == false);
            // Steps back so the move loop's pre-increment looks at the 作意： or end line again.
            --i;
            //	入れ替えパズル
            if (Regex.IsMatch(v規則, "入れ?替え?パズル")) {
                // Regex.Match on "55⇒" with "(.*)" produces a Match whose group 1 is "55⇒", which
                // 盤面行設定 parses as square 55 holding "⇒" as an attacker cell.
                v = Regex.Match("55⇒", "(.*)");
                盤面行設定(o作品, v, ' ');
            }
            //	京都将棋対応
            if (o作品.条件.Contains("京都")) {
                Cls駒基礎.京都将棋対応(o作品.駒基礎辞書);
            }
            // The order matters: 駒入 and フェアリー駒処理 skip faces already defined by earlier lines, and
            // 駒定義行整理 must see every appended line before 駒基礎辞書拡張 reads them.
            Efp駒定義変換(o作品);
            駒王駒定義変換(o作品);
            駒入駒定義変換(o作品);

            フェアリー駒処理(o作品);
            駒定義行整理(o作品);
            //	各駒の性質を設定
            Cls駒基礎.駒基礎辞書拡張(o作品);
            //	手順
            for (; ; ) {
                if (++i >= a文書.Count) {
                    break;
                } else if (Regex.IsMatch(a文書[i], Re指手orまで行)) {
                    o作品.手順行.Add(a文書[i]);
                }
                if (Regex.IsMatch(a文書[i], "／(作意|作品|詰将棋)終了")) {
                    break;
                }
            }
            return o作品;
        }
        static void 駒入駒定義変換(Cls作品 a作品) {
            // Removes every 入替/入れ替え form, then matches only if another 入 remains; group 1 is the
            // text before it, so "角入り..." gives "角".
            Match m = Regex.Match(Regex.Replace(a作品.ルール条件手数行, "入れ?替え?", ""), @"^\s*(.*?)入り?");
            if (m.Success) {
                string v駒名 = m.Groups[1].Value;
                string v駒面 = "";
                Cls駒基礎 駒基礎 = null;
                //	入替歩↑歩⇒～　歩で取る？
                //	入替歩歩⇒～　やはり歩で取る
                //	入替歩角歩⇒～　角で取る
                if (v駒名.Length == 1) {
                    v駒面 = v駒名;
                    駒基礎 = 駒面2定義(a作品, v駒名);
                } else {
                    駒基礎 = 駒名2定義(a作品, v駒名);
                    if (駒基礎 != null) {
                        v駒面 = 駒基礎.駒面;
                    }
                }
                // Unknown pieces add no definition line.
                if (駒基礎 == null) {
                    return;
                }

                // 盤面駒数取得 counts attacker and defender cells whose face occurs in v駒面.
                int[] v駒数 = 盤面駒数取得(a作品.盤面行, v駒面);
                // For the normalized rule 入替えパズル only one count is written, half of the attacker
                // cells, so 4 on the board give "[2]".
                if (a作品.ルール == "入替えパズル") {
                    a作品.駒定義行.Add(string.Format("{0}: {1} [{2}]", v駒面, 駒基礎.名称, v駒数[0] / 2));
                } else {
                    a作品.駒定義行.Add(string.Format("{0}: {1} [{2}+{3}]", v駒面, 駒基礎.名称, v駒数[0], v駒数[1]));
                }
            } else if (Regex.IsMatch(a作品.ルール条件手数行, "王Ｑ逆王手")) {
                a作品.駒定義行.Add("Ｑ: Queen王 [0+1]");
            }
        }
        /// <summary>
        /// Finds faces on the board and in both hands that have no definition yet and writes a
        /// definition line with attacker and defender counts for each. A face is skipped when 駒基礎辞書
        /// already matches it, when a line starting "face: " exists, or when it was collected
        /// already; faces 駒面2定義 cannot resolve are ignored.
        /// </summary>
        static void フェアリー駒処理(Cls作品 a作品) {
            List<Cls駒基礎> v作品駒基礎連 = new List<Cls駒基礎>();
            foreach (string v盤面行 in a作品.盤面行) {
                // Each match is one cell: a marker character and a face; empty squares "・" are
                // passed over.
                foreach (Match m in Regex.Matches(v盤面行, @"([ vn~_x])(\S[A-Z]?)")) {
                    string v駒面 = m.Groups[2].Value;
                    if (v駒面 == "・") {
                        continue;
                    } else if (a作品.駒基礎辞書.Values.Any(x => x.駒面一致P(v駒面)) == false &&
                         a作品.駒定義行.Any(x => x.StartsWith(v駒面 + ": ")) == false &&
                         v作品駒基礎連.Any(x => x.駒面 == v駒面) == false) {
                        Cls駒基礎 v駒基礎 = 駒面2定義(a作品, v駒面);
                        if (v駒基礎 != null) {
                            v作品駒基礎連.Add(v駒基礎);
                        }
                    }
                }
            }
            //	攻方持駒
            if (a作品.攻方持駒行 != "なし") {
                // Hand tokens are a face and an optional count, so "Ｑ2騎" yields "Ｑ" and "騎"; the
                // counts are read later through 駒数取得.
                foreach (Match m in Regex.Matches(a作品.攻方持駒行, @"(\w[A-Z]?)(\d*)")) {
                    string v駒面 = m.Groups[1].Value;
                    if (a作品.駒基礎辞書.Values.Any(x => x.駒面一致P(v駒面)) == false &&
                         a作品.駒定義行.Any(x => x.StartsWith(v駒面 + ": ")) == false &&
                         v作品駒基礎連.Any(x => x.駒面 == v駒面) == false) {
                        Cls駒基礎 v駒基礎 = 駒面2定義(a作品, v駒面);
                        if (v駒基礎 != null) {
                            v作品駒基礎連.Add(v駒基礎);
                        }
                    }
                }
            }
            //	受方持駒
            if (a作品.受方持駒行 != "" && a作品.受方持駒行 != "なし") {
                foreach (Match m in Regex.Matches(a作品.受方持駒行, @"(\w[A-Z]?)(\d*)")) {
                    string v駒面 = m.Groups[1].Value;
                    if (a作品.駒基礎辞書.Values.Any(x => x.駒面一致P(v駒面)) == false &&
                         a作品.駒定義行.Any(x => x.StartsWith(v駒面 + ": ")) == false &&
                         v作品駒基礎連.Any(x => x.駒面 == v駒面) == false) {
                        Cls駒基礎 v駒基礎 = 駒面2定義(a作品, v駒面);
                        if (v駒基礎 != null) {
                            v作品駒基礎連.Add(v駒基礎);
                        }
                    }
                }
            }
            // Ordering by 駒ID makes the written lines follow piece IDs rather than board order.
            foreach (Cls駒基礎 v駒基礎 in v作品駒基礎連.OrderBy(x => x.駒ID)) {
                string v原駒面 = v駒基礎.駒面;
                string v原名称 = v駒基礎.名称;
                int[] v駒数 = 駒数取得(a作品, v原駒面);

                string v成駒面 = "";
                string v成名称 = "";
                // A piece with a promoted form gets one ">>" line whose counts include the
                // promoted face, e.g. 2 unpromoted and 1 promoted attacker pieces give "[3+0]".
                if (v駒基礎.駒属性.HasFlag(Enm駒属性.成)) {
                    //	成駒を持っている
                    Cls駒基礎 v成駒基礎 = Cls駒基礎.拡張駒辞書[v駒基礎.成ID];
                    v成駒面 = v成駒基礎.駒面;
                    v成名称 = v成駒基礎.名称;
                    int[] v成駒数 = 駒数取得(a作品, v成駒面);
                    v駒数[0] += v成駒数[0];
                    v駒数[1] += v成駒数[1];
                } else if (v駒基礎.駒属性.HasFlag(Enm駒属性.生)) {
                    //	生駒のみを持っている
                    if (v作品駒基礎連.Any(x => x.成ID == v駒基礎.駒ID)) {
                        //	成駒を別途処理する
                        continue;
                    } else {
                        //	生駒しか持っていない
                        Cls駒基礎 v生駒基礎 = Cls駒基礎.拡張駒辞書.Values.First(x => x.成ID == v駒基礎.駒ID);
                        // Only the promoted face was found: the base whose 成ID points here is
                        // written first, and the counts found for the promoted face are added to
                        // the base's own counts.
                        v成駒面 = v原駒面;
                        v成名称 = v原名称;
                        int v攻数 = v駒数[0];
                        int v受数 = v駒数[1];
                        v原駒面 = v生駒基礎.駒面;
                        v原名称 = v生駒基礎.名称;
                        v駒数 = 駒数取得(a作品, v原駒面);
                        v駒数[0] += v攻数;
                        v駒数[1] += v受数;
                    }
                }
                // Exchange puzzles again record half of the attacker count only.
                if (a作品.ルール == "入替えパズル") {
                    a作品.駒定義行.Add(string.Format("{0}: {1} [{2}]", v原駒面, v原名称, v駒数[0] / 2));
                } else if (v成駒面 == "") {
                    a作品.駒定義行.Add(string.Format("{0}: {1} [{2}+{3}]", v原駒面, v原名称, v駒数[0], v駒数[1]));
                } else {
                    a作品.駒定義行.Add(string.Format("{0}: {1} >> {2}: {3} [{4}+{5}]",
                        v原駒面, v原名称, v成駒面, v成名称, v駒数[0], v駒数[1]));
                }
            }
        }
        /// <summary>
        /// Looks the face up in the extended piece table; when the work already holds a definition
        /// with the same 駒ID, the returned one is given Enm駒ID.F4 and 未 through プロパティ値変更.
        /// </summary>
        static Cls駒基礎 駒面2定義(Cls作品 a作品, string a駒面) {
            Cls駒基礎 駒基礎 = Cls駒基礎.駒基礎取得(a駒面, "", true);
            if (駒基礎 == null) {
                return null;
            }
            if (a作品.駒基礎辞書.ContainsKey(駒基礎.駒ID)) {
                駒基礎.プロパティ値変更(Enm駒ID.F4, Enm駒ID.未);
            }
            return 駒基礎;
        }
        /// <summary>
        /// A name listed in 駒名駒面辞書 is looked up with its face and name, any other name with an
        /// empty face; the same 駒ID check as in 駒面2定義 applies.
        /// </summary>
        static Cls駒基礎 駒名2定義(Cls作品 a作品, string a駒名) {
            string v駒面 = 駒名駒面辞書.ContainsKey(a駒名) ? 駒名駒面辞書[a駒名] : "";
            Cls駒基礎 駒基礎 = null;
            if (v駒面 == "") {
                駒基礎 = Cls駒基礎.駒基礎取得("", a駒名, false);
            } else {
                駒基礎 = Cls駒基礎.駒基礎取得(v駒面, a駒名, false);
            }
            if (駒基礎 == null) {
                return null;
            }
            if (a作品.駒基礎辞書.ContainsKey(駒基礎.駒ID)) {
                駒基礎.プロパティ値変更(Enm駒ID.F4, Enm駒ID.未);
            }
            return 駒基礎;
        }

        //	詰将棋パラダイス文書から作品切り出し
        //
        static List<Cls作品> Fmo系作品抽出(List<string> a文書) {
            List<Cls作品> o作品連 = new List<Cls作品>();
            // Every line is classified once into a Cls作業文書; 中断再開対応 then relabels resume markers so
            // they are not taken as new program starts.
            List<Cls作業文書> v簡易文書連 = new List<Cls作業文書>(a文書.Select(x => new Cls作業文書(x)));
            Cls作業文書.中断再開対応(v簡易文書連);
            // Without any rule line or AFL line this returns null rather than an empty list, and
            // 作品抽出 passes that null on.
            if (v簡易文書連.Any(x => x.文類 == Enm文類.ル条 || x.文類 == Enm文類.Ａ条) == false) {
                return null;
            }

            for (; ; ) {
                try {
                    //	作品切り出し
                    Cls作品 v作品 = Fmo系作品切出し(v簡易文書連);

                    if (v作品 == null) {
                        break;
                    }
                    v作品.作画用変換();
                    o作品連.Add(v作品);
                    if (o作品連.Count >= Stc主制御.最大作品数)
                        break;
                } catch (Exception ex) {
                    if (ex.Message.Contains("System.OutOfMemoryException")) {
                        Utl.ExclamationBox(ex.Message);
                        break;
                    }
                    // The message lists up to 15 of the already-read lines after the first, which
                    // are the lines of the failing problem.
                    var v空読み残り = v簡易文書連.Skip(1).TakeWhile(x => x.済Q).Take(15).ToList();
                    StringBuilder v空読多行 = new StringBuilder();
                    v空読多行.Append("\r\n---");
                    foreach (var v in v空読み残り) {
                        v空読多行.Append("\r\n" + v.工文);
                    }
                    Utl.ExclamationBox(ex.Message + v空読多行.ToString());
                }
                v簡易文書連 = v簡易文書連.SkipWhile(x => x.済Q).ToList();
                if (v簡易文書連.Count == 0)
                    break;
            }
            return o作品連;
        }

        /// <summary>
        /// Reads one problem in three steps: the heading up to the rule line, the area up to and
        /// including the board, and then the solution blocks. Header lines are marked 済Q as they
        /// are read, and null is returned when a new program run starts before a board or when no
        /// attacker hand line follows the board.
        /// </summary>
        static Cls作品 Fmo系作品切出し(List<Cls作業文書> a文書) {
            Cls作品 v作品 = new Cls作品("FMO");
            // These stay -1 when no rule line or board is found; with -1 the board search starts
            // at the first line.
            int v終条件行 = -1;
            int v最終盤面行 = -1;
            for (int i = 0; i < a文書.Count; i++) {
                if (a文書[i].済Q) {
                    continue;
                }
                a文書[i].済Q = true;

                if (a文書[i].文類 == Enm文類.開始) {
                    Match v開始行 = Regex.Match(a文書[i].工文, @"^(\w*?)\s");
                    // The program name is the first word of the start line, taken lazily up to the
                    // first whitespace.
                    v作品.プログラム = v開始行.Groups[1].Value;
                } else if (a文書[i].文類 == Enm文類.ル条) {
                    // A line that looked like a rule but fails to parse is relabeled 其他, so the
                    // title search below can still use it.
                    if (ルール条件手数解析(a文書[i].工文, v作品)) {
                        v終条件行 = i;
                        break;
                    } else {
                        a文書[i].文類 = Enm文類.其他;
                    }
                } else if (a文書[i].文類 == Enm文類.Ａ条) {
                    // AFL problems show their first five tokens followed by "..." as the rule
                    // text.
                    v作品.ルール条件手数行 = 初5手(a文書[i].工文) + "...";
                    v作品.ルール = "AFL";
                    var v条件行 = Regex.Match(a文書[i].工文, ReAfl条件);
                    // Group 2 holds the number of the last token, so for "1.55歩 2.54金 " 指定手数
                    // becomes 2; every following AFL line is consumed and overrides it the same
                    // way.
                    v作品.指定手数 = int.Parse(v条件行.Groups[2].Value);
                    for (++i; i < a文書.Count; ++i) {
                        if (a文書[i].文類 != Enm文類.Ａ条) {
                            break;
                        }
                        a文書[i].済Q = true;
                        v条件行 = Regex.Match(a文書[i].工文, ReAfl条件);
                        v作品.指定手数 = int.Parse(v条件行.Groups[2].Value);
                    }
                    v終条件行 = i - 1;
                    break;
                } else if (a文書[i].文類 == Enm文類.定義) {
                    Match v定義行 = Regex.Match(a文書[i].工文, Re駒定義行);
                    v作品.駒定義行.Add(v定義行.Value);
                } else if (a文書[i].文類 == Enm文類.筋字) {
                    // A file header met before any rule means the rule is unknown; the board
                    // search then starts at this header line.
                    v作品.ルール条件手数行 = "（ルール不明）";
                    v終条件行 = i - 1;
                    break;
                }
            }

            // Lines between the rule and the board are all marked read; a later rule line that
            // parses replaces the earlier one, whose label becomes 其他.
            for (int i = v終条件行 + 1; i < a文書.Count; ++i) {
                if (a文書[i].文類 == Enm文類.開始) {
                    return null;
                } else if (a文書[i].文類 == Enm文類.盤面) {
                    // 盤面切出し consumes the rows and the hand line after them, which becomes the
                    // attacker's; 最終盤面行 is set only when that hand line was found.
                    盤面切出し(a文書, v作品, ref i);
                    if (v作品.攻方持駒行 != "") {
                        v最終盤面行 = i;
                    }
                    break;
                } else {
                    a文書[i].済Q = true;
                    if (a文書[i].文類 == Enm文類.ル条) {
                        if (ルール条件手数解析(a文書[i].工文, v作品)) {
                            a文書[v終条件行].文類 = Enm文類.其他;
                            v終条件行 = i;
                        } else {
                            a文書[i].文類 = Enm文類.其他;
                        }
                    } else if (a文書[i].文類 == Enm文類.定義) {
                        Match v定義行 = Regex.Match(a文書[i].工文, Re駒定義行);
                        v作品.駒定義行.Add(v定義行.Value);
                    } else if (a文書[i].文類 == Enm文類.持駒) {
                        // A hand line before the board is the defender's; only the first hand
                        // group is kept, a second 持駒 section on the same line is dropped, and
                        // whitespace is removed.
                        string v受方持駒行 = Regex.Replace(a文書[i].工文, @"^\w*持駒[:：]((?:\w[A-Z]?\d*\s*)+|なし)\s*(\w*持駒.*)*$", @"$1");
                        v作品.受方持駒行 = Regex.Replace(v受方持駒行, @"\s*", "");
                    } else if (a文書[i].文類 == Enm文類.横枠) {
                        // The dash run is divided by three, so 27 dashes give 9 files.
                        string v横 = Regex.Replace(a文書[i].工文, @"^\+((---)+)\+.*$", @"$1");
                        v作品.盤筋数 = v横.Length / 3;
                    }
                }
            }
            if (v最終盤面行 == -1) {
                return null;
            }

            // Walks back from the line above the rule line: option lines are collected in reverse
            // order, and the nearest 其他 line becomes the title unless the rule text already
            // supplied one in 『』.
            for (int i = v終条件行 - 1; i >= 0; --i) {
                if (a文書[i].文類 == Enm文類.オプ) {
                    v作品.オプション行.Add(a文書[i].工文);
                } else if (v作品.タイトル行 == "" && a文書[i].文類 == Enm文類.其他) {
                    v作品.タイトル行 = a文書[i].工文;
                }
            }
            //	京都将棋対応
            if (v作品.条件.Contains("京都")) {
                Cls駒基礎.京都将棋対応(v作品.駒基礎辞書);
            }
            Efp駒定義変換(v作品);
            駒王駒定義変換(v作品);
            駒定義行整理(v作品);
            //	各駒の性質を設定
            Cls駒基礎.駒基礎辞書拡張(v作品);

            // The first block fills 処理中手順; only when it held a solution are further blocks read as
            // extra Cls手順 entries with the problem title, up to Stc主制御.最大手順数.
            int v最終検索行 = v最終盤面行;
            if (Fmo系手順行処理(a文書, v作品, v作品.処理中手順, ref v最終検索行)) {
                for (; ; ) {
                    Cls手順 v手順 = new Cls手順(v作品.タイトル行);
                    if (Fmo系手順行処理(a文書, v作品, v手順, ref v最終検索行) == false) {
                        break;
                    }
                    v作品.手順連.Add(v手順);
                    if (v作品.手順連.Count >= Stc主制御.最大手順数) {
                        break;
                    }
                }
            }
            return v作品;
        }
        /// <summary>
        /// Concatenates the first five AFL tokens, each with its trailing whitespace; fewer tokens
        /// give a shorter string.
        /// </summary>
        static string 初5手(string a条件手順) {
            StringBuilder v5手 = new StringBuilder();
            int v数 = 0;
            foreach (Match m in Regex.Matches(a条件手順, @"(\d+)\.([?\d][?\d]|同|=|異|~=|反)(\w|\*|○|●)(\d\d|\(\d\d\)|0|\(0\)|打)?(成|生)?((\w|\*)(x{\w+}|~x))?(\+|\+2|~\+)?!?\s*")) {
                v5手.Append(m.Value);
                if (++v数 >= 5) {
                    break;
                }
            }
            return v5手.ToString();
        }
        /// <summary>
        /// For each "/EFP=spec:face" or ",FP=spec:face" option (matched in any case), builds or
        /// reuses a piece definition with the given leaps and records a definition line with
        /// counts. The spec is taken lazily up to the first ":", and the face is the text after it;
        /// options that do not match add nothing.
        /// </summary>
        static void Efp駒定義変換(Cls作品 a作品) {
            foreach (string v行 in a作品.オプション行) {
                //	FP=/FP:/EFP=/EFP: の４種
                Match v式 = Regex.Match(v行, @"(?:/E|,)FP=(.*?)(?::)(\w[A-Z]?)", RegexOptions.IgnoreCase);
                if (v式.Success == false) {
                    //	EF=/EF: は対応外
                    continue;
                }
                // An empty spec becomes "*", for which 跳能変換 returns no leaps and an empty name.
                string v生跳能 = v式.Groups[1].Value == "" ? "*" : v式.Groups[1].Value;
                string v名称;
                List<Cls跳能> v跳能連 = 跳能変換(v生跳能, out v名称);
                string v原駒面 = v式.Groups[2].Value;

                Cls駒基礎 v駒基礎 = Cls駒基礎.駒基礎取得(v原駒面, "", true);
                // With "*" the looked-up definition is kept as it is. 跳 takes the spec directly,
                // and 駆 works on a new copy of the extended 駆 entry; any other face keeps its own
                // definition only when it has the same number of leaps and each of its leaps is in
                // the new list.
                if (v駒基礎 != null && v生跳能 != "*") {
                    if (v原駒面 == "跳") {
                        v駒基礎.プロパティ値設定("跳駒 {" + v名称 + "}", null, Enm駒属性.未, v跳能連);
                    } else if (v原駒面 == "駆") {
                        v駒基礎 = new Cls駒基礎(Cls駒基礎.拡張駒辞書[Enm駒ID.駆]);
                        v駒基礎.プロパティ値設定("駆駒 {" + v名称 + "}", null, Enm駒属性.未, v跳能連);
                    } else if (v跳能連.Count() == v駒基礎.跳能連.Count()) {
                        //	同じ駒かどうか
                        v駒基礎.プロパティ値設定(null, null, Enm駒属性.駒_持, null);
                        foreach (Cls跳能 v跳能 in v駒基礎.跳能連) {
                            if (v跳能連.Contains(v跳能) == false) {
                                v駒基礎 = null;
                                break;
                            }
                        }
                    } else {
                        v駒基礎 = null;
                    }
                }
                // Unknown faces and faces whose leaps differ get a new definition copied from the
                // extended F1 entry, carrying the spec's name, the face and the leap list.
                if (v駒基礎 == null) {
                    v駒基礎 = new Cls駒基礎(Cls駒基礎.拡張駒辞書[Enm駒ID.F1]);
                    v駒基礎.プロパティ値設定(v名称, v原駒面, Enm駒属性.駒_持, v跳能連);
                }
                int[] v駒数 = 駒数取得(a作品, v原駒面);
                // Trailing spaces of the name are trimmed, giving e.g. "夜: name [1+0]"; 駒定義辞書 is
                // keyed by the full line, and the first definition stored for a line is kept.
                string v定義行 = string.Format("{0}: {1} [{2}+{3}]", v原駒面, v駒基礎.名称.TrimEnd(' '), v駒数[0], v駒数[1]);
                a作品.駒定義行.Add(v定義行);
                if (a作品.駒定義辞書.ContainsKey(v定義行) == false) {
                    a作品.駒定義辞書[v定義行] = new Cls駒基礎[] { v駒基礎 };
                }
            }
        }
        /// <summary>
        /// Returns {attacker total, defender total}, each being the hand count plus the board count
        /// for the face.
        /// </summary>
        static int[] 駒数取得(Cls作品 a作品, string a駒面) {
            int v持攻数 = 持駒行駒数取得(a作品.攻方持駒行, a駒面);
            int v持守数 = 持駒行駒数取得(a作品.受方持駒行, a駒面);
            int[] v盤駒数 = 盤面駒数取得(a作品.盤面行, a駒面);
            return new int[] { v持攻数 + v盤駒数[0], v持守数 + v盤駒数[1] };
        }
        static int 持駒行駒数取得(string a持駒行, string a駒面) {
            int v駒数 = 0;
            // The face is used as a regex group followed by optional digits, and only the first
            // occurrence counts: in "金2銀", 金 gives 2, 銀 gives 1, and an absent face gives 0.
            Match m = Regex.Match(a持駒行, string.Format("(?:{0})(\\d*)", a駒面));
            if (m.Success) {
                if (m.Groups[1].Value == "") {
                    ++v駒数;
                } else {
                    v駒数 += int.Parse(m.Groups[1].Value);
                }
            }
            return v駒数;
        }
        /// <summary>
        /// Returns {attacker cells, defender cells} whose face is a substring of a駒面, so "王玉宝"
        /// counts any of the three royal faces.
        /// </summary>
        static int[] 盤面駒数取得(List<string> a盤面, string a駒面) {
            int[] v駒数 = new int[2];
            foreach (string v盤行 in a盤面) {
                string v作業盤行 = v盤行;
                while (v作業盤行 != "") {
                    // Each step consumes one cell: one marker character and a face with an
                    // optional capital suffix; a 'v' or '~' marker counts as defender, any other
                    // as attacker. A leftover that cannot form a cell throws with the remaining
                    // text.
                    Match m = Regex.Match(v作業盤行, @"^(.)(\S[A-Z]?)");
                    if (m.Length == 0) {
                        throw new Exception("★盤面駒数取得エラー...\r\n" + v作業盤行);
                    }
                    if (a駒面.Contains(m.Groups[2].Value)) {
                        if (Regex.IsMatch(m.Groups[1].Value, "[v~]")) {
                            ++v駒数[1];
                        } else {
                            ++v駒数[0];
                        }
                    }
                    v作業盤行 = v作業盤行.Substring(m.Length);
                }
            }
            return v駒数;
        }
        /// <summary>
        /// Turns a leap spec into a leap list and a display name. "*" gives an empty list;
        /// "(a|b|...)" lists go to the string-array overload with the spec as name; otherwise each
        /// "[R]dd[R|S|L]" token becomes a leaper or rider. Anything else throws.
        /// </summary>
        static List<Cls跳能> 跳能変換(string a生跳能, out string o名称) {
            List<Cls跳能> v跳能連 = new List<Cls跳能>();
            o名称 = "";
            if (a生跳能 == "*") {
                return v跳能連;
            }
            Match m = Regex.Match(a生跳能, @"^\(((?:-?\d\d[RLS]?\|)+-?\d\d[RLS]?)\)", RegexOptions.IgnoreCase);
            if (m.Success) {
                string[] v生跳能列 = m.Groups[1].Value.Split('|');
                o名称 = a生跳能;
                return 跳能連生成(v生跳能列);
            }
            var mc = Regex.Matches(a生跳能, @"(R)?(\d)(\d)(R|S|L)?", RegexOptions.IgnoreCase);
            if (mc.Count >= 1) {
                //	(E y)Leaper (RE y)Rider。また (E z:y)Rider。(半跳馬、半跳車は記法外）
                //	Ez=zそのもの、Ey=yそのもの、REz=yそのもの
                //	欺行，跛行= (0,m)-Leaper、(0,n)-Rider、欺右、欺左、欺上 = (0,-n)-Leaper、(-m,0)-Leaper
                foreach (Match v in mc) {
                    int v二 = int.Parse(v.Groups[2].Value);
                    int v一 = int.Parse(v.Groups[3].Value);
                    // A leading R and a trailing R both mean rider, S means stepped rider, and L
                    // or no letter means leaper.
                    string v種 = v.Groups[1].Value.ToUpper() == "R" ? "R" : v.Groups[4].Value.ToUpper();
                    v跳能連.AddRange(跳能連生成(v二, v一, v種, ref o名称));
                }
                return v跳能連;
            }
            throw new Exception("★跳能変換－未実装...\r\n" + a生跳能);
        }

        /// <summary>
        /// Builds leaps from each "[-]dd[R|S|L]" element. R gives unlimited distance; S with one
        /// zero component turns the other into the distance limit with a unit step, and otherwise
        /// divides out a common factor from 2 to 4.
        /// </summary>
        static List<Cls跳能> 跳能連生成(string[] a生跳能列) {
            //	例）(-24S|11L|26)
            List<Cls跳能> v跳能連 = new List<Cls跳能>();
            foreach (string v in a生跳能列) {
                Match m = Regex.Match(v, @"(-)?(\d)(\d)([RSL])?", RegexOptions.IgnoreCase);
                bool v負 = m.Groups[1].Value == "-";
                int v二 = int.Parse(m.Groups[2].Value);
                int v一 = int.Parse(m.Groups[3].Value);
                string v性 = m.Groups[4].Value.ToUpper();
                int v距離限 = 1;
                switch (v性) {
                    case "R":
                        v距離限 = int.MaxValue;
                        break;
                    case "S":
                        // For "04S" the limit becomes 4 and the step (0,1).
                        if (v二 == 0) {
                            v距離限 = v一;
                            v一 = 1;
                        } else if (v一 == 0) {
                            v距離限 = v二;
                            v二 = 1;
                        } else if (v二 <= v一) {
                            // For "24S": at i=2 both parts divide, so the limit is 2 and the step
                            // (1,2); at i=3 the loop stops, because 1 is not divisible.
                            for (int i = 2; i < 5; i++) {
                                if (v二 != v二 / i * i || v一 != v一 / i * i) {
                                    break;
                                }
                                v距離限 = i;
                                v二 /= i;
                                v一 /= i;
                            }
                        } else {
                            for (int i = 2; i < 5; i++) {
                                if (v一 != v一 / i * i || v二 != v二 / i * i) {
                                    break;
                                }
                                v距離限 = i;
                                v二 /= i;
                                v一 /= i;
                            }
                        }
                        break;
                }
                // Without "-" the second component's sign is flipped; each element then yields the
                // pair (-first, second) and (first, second), or just one entry when the first
                // component is zero.
                if (v負 == false) {
                    v二 *= -1;
                }
                if (v一 != 0) {
                    v跳能連.Add(new Cls跳能(-v一, v二, v距離限));
                }
                v跳能連.Add(new Cls跳能(v一, v二, v距離限));
            }
            return v跳能連;
        }
        /// <summary>
        /// Builds the leaps for one (x, y) token and appends its name to r名称, joined with "+". The
        /// smaller coordinate comes first, so "21" and "12" give the same piece; (0,0) only sets
        /// the name "(0,0)-Leaper" and adds no leaps.
        /// </summary>
        static List<Cls跳能> 跳能連生成(int x, int y, string a種, ref string r名称) {
            List<Cls跳能> v跳能連 = new List<Cls跳能>();
            if (x == 0 && y == 0) {
                r名称 = "(0,0)-Leaper";
                return v跳能連;
            }
            if (r名称 != "") {
                r名称 += "+";
            }
            //	(1)(p，q) =(q，p) 残りの6方向に求めるのは手抜き。
            //	(2)(p，0) = (0，-p)
            int v小 = x < y ? x : y;
            int v大 = v小 == x ? y : x;
            int v距離限 = 1;
            switch (a種) {
                case "R":
                    v距離限 = int.MaxValue;
                    r名称 = string.Format("{0}({1},{2})-Rider", r名称, v小, v大);
                    break;
                case "S":
                    // A zero component makes the other the distance limit with a unit step, e.g.
                    // "02S" becomes (0,1) with limit 2, named "(0,1:2)-Rider".
                    if (v小 == 0) {
                        v距離限 = v大;
                        v大 /= v距離限;
                    } else {
                        for (int i = 2; i < 5; i++) {
                            if (v小 != v小 / i * i || v大 != v大 / i * i) {
                                break;
                            }
                            v距離限 = i;
                            v小 /= i;
                            v大 /= i;
                        }
                    }
                    r名称 = string.Format("{0}({1},{2}:{3})-Rider", r名称, v小, v大, v距離限);
                    break;
                default:
                    r名称 = string.Format("{0}({1},{2})-Leaper", r名称, v小, v大);
                    break;
            }
            // An orthogonal piece gets the four rotations of (big, 0); any other gets all eight
            // sign and swap combinations, so "12" gives (±2,±1) and (±1,±2).
            if (v小 == 0) {
                v跳能連.Add(new Cls跳能(-v大, 0, v距離限));
                v跳能連.Add(new Cls跳能(0, -v大, v距離限));
                v跳能連.Add(new Cls跳能(0, v大, v距離限));
                v跳能連.Add(new Cls跳能(v大, 0, v距離限));
            } else {
                v跳能連.Add(new Cls跳能(-v大, -v小, v距離限));
                v跳能連.Add(new Cls跳能(-v大, v小, v距離限));
                v跳能連.Add(new Cls跳能(-v小, -v大, v距離限));
                v跳能連.Add(new Cls跳能(-v小, v大, v距離限));
                v跳能連.Add(new Cls跳能(v小, -v大, v距離限));
                v跳能連.Add(new Cls跳能(v小, v大, v距離限));
                v跳能連.Add(new Cls跳能(v大, -v小, v距離限));
                v跳能連.Add(new Cls跳能(v大, v小, v距離限));
            }
            return v跳能連;
        }
        /// <summary>
        /// Detects a rule that replaces the royal pieces and adds the matching royal definition
        /// lines, setting the 攻王面/受王面 and, when promoted forms exist, 攻成面/受成面. It tries a piece
        /// name before 王/玉, then "駒(X)", then "異王(A/B)", then a fairy piece name at the start, then
        /// 寝済の花嫁. If none applies, or the name cannot be resolved, it returns without changes.
        /// </summary>
        static void 駒王駒定義変換(Cls作品 a作品) {
            if (a作品.ルール条件手数行.Contains("金玉詰")) {
                return;
            }
            // Group 1 is the text before the first 王 or 玉 with no whitespace in between, e.g.
            // "安南クイーン王..." gives "安南クイーン"; text ending in 異 is left to the 異王 branch.
            Match m = Regex.Match(a作品.ルール条件手数行, @"^\s*([^\s王玉]*)[王玉]");
            if (m.Success && m.Groups[1].Value.EndsWith("異") == false) {
                string v駒名 = m.Groups[1].Value;
                string v駒能 = "*";
                // For "跳12王" the spec becomes "12" and the name "跳".
                if (Regex.IsMatch(v駒名, "跳|駆")) {
                    v駒能 = Regex.Replace(v駒名, "跳|駆", "");
                    v駒名 = v駒名.Replace(v駒能, "");
                }
                string v駒面 = "";
                // A name is resolved as a full dictionary key, as a one-character face, or as a
                // key it contains when the rest is made only of conditions; "安南クイーン" leaves "安南",
                // which 条件P accepts, so the face is "Ｑ".
                if (駒名駒面辞書.ContainsKey(v駒名)) {
                    v駒面 = 駒名駒面辞書[v駒名];
                } else if (v駒名.Length == 1 && 駒名駒面辞書.ContainsValue(v駒名)) {
                    v駒面 = v駒名;
                } else {
                    foreach (string v駒表記 in 駒名駒面辞書.Keys.Where(x => v駒名.Contains(x))) {
                        if (条件P(v駒名.Replace(v駒表記, ""))) {
                            v駒面 = 駒名駒面辞書[v駒表記];
                            break;
                        }
                    }
                    if (v駒面 == "") {
                        return;
                    }
                }

                Cls駒基礎[] v王駒定義 = 駒王2定義(a作品, v駒面, v駒能);
                // The count uses the royal faces on the board; if there are none, it falls back to
                // the chosen face, and both sides' royal face is set to it.
                int[] v駒数 = 盤面駒数取得(a作品.盤面行, "王玉宝");
                if (v駒数[0] + v駒数[1] == 0) {
                    v駒数 = 盤面駒数取得(a作品.盤面行, v駒面);
                }
                a作品.攻王面 = v駒面;
                a作品.受王面 = v駒面;
                string v定義行 = "";
                // A name ending in an ASCII letter, digit or closing bracket gets a trailing space
                // so the appended "王" stays apart, e.g. "Queen" becomes "Queen 王".
                string v駒名称 = Regex.Replace(v王駒定義[0].名称, "([A-Za-z0-9)}\\]])$", "$1 ");
                // The promoted partner at index 1 is read only when index 0 carries 成; 駒王2定義
                // clears 成 whenever it leaves index 1 null.
                if (v王駒定義[0].駒属性.HasFlag(Enm駒属性.成)) {
                    string 成駒名称 = Regex.Replace(v王駒定義[1].名称, "([A-Za-z0-9)}\\]])$", "$1 ");
                    v定義行 = string.Format("{0}: {1}王 >> {2}: {3}王 [{4}+{5}]",
                        v駒面, v駒名称, v王駒定義[1].駒面, 成駒名称, v駒数[0], v駒数[1]);
                    a作品.攻成面 = v王駒定義[1].駒面;
                    a作品.受成面 = v王駒定義[1].駒面;
                } else {
                    v定義行 = string.Format("{0}: {1}王 [{2}+{3}]", v駒面, v駒名称, v駒数[0], v駒数[1]);
                }
                a作品.駒定義行.Add(v定義行);
                if (a作品.駒定義辞書.ContainsKey(v定義行) == false) {
                    a作品.駒定義辞書[v定義行] = v王駒定義;
                }
            } else {
                // Handles "駒(X)" or "駒(X12R)"; X must be a one-character face found among the
                // dictionary values or this throws, and the digits are kept only for 跳 and 駆.
                m = Regex.Match(a作品.ルール条件手数行, @"^(?:駒[(（](\w)(\d\d[RLS]?)?[)）])");
                if (m.Success) {
                    string v駒名 = m.Groups[1].Value;
                    string v駒能 = "*";
                    if (Regex.IsMatch(v駒名, "跳|駆")) {
                        v駒能 = m.Groups[2].Value;
                    }
                    if (駒名駒面辞書.ContainsValue(v駒名) == false) {
                        throw new Exception("★駒（○）解析失敗...\r\n" + a作品.ルール条件手数行);
                    }
                    Cls駒基礎[] v王駒定義 = 駒王2定義(a作品, v駒名, v駒能);
                    int[] v駒数 = 盤面駒数取得(a作品.盤面行, "王玉宝");
                    if (v駒数[0] + v駒数[1] == 0) {
                        v駒数 = 盤面駒数取得(a作品.盤面行, v駒名);
                    }
                    a作品.攻王面 = v駒名;
                    a作品.受王面 = v駒名;
                    string v定義行 = "";
                    string v攻駒名称 = Regex.Replace(v王駒定義[0].名称, "([A-Za-z0-9)}\\]])$", "$1 ");
                    if (v王駒定義[0].駒属性.HasFlag(Enm駒属性.成)) {
                        string v成駒名称 = Regex.Replace(v王駒定義[1].名称, "([A-Za-z0-9)}\\]])$", "$1 ");
                        v定義行 = string.Format("{0}: {1}王 >> {2}: {3}王 [{4}+{5}]",
                            v駒名, v攻駒名称, v王駒定義[1].駒面, v成駒名称, v駒数[0], v駒数[1]);
                        a作品.攻成面 = v王駒定義[1].駒面;
                        a作品.受成面 = v王駒定義[1].駒面;
                    } else {
                        v定義行 = string.Format("{0}: {1}王 [{2}+{3}]", v駒名, v攻駒名称, v駒数[0], v駒数[1]);
                    }
                    a作品.駒定義行.Add(v定義行);
                    if (a作品.駒定義辞書.ContainsKey(v定義行) == false) {
                        a作品.駒定義辞書[v定義行] = v王駒定義;
                    }
                } else {
                    // Handles "異王(A/B)": A becomes the attacker's royal with count [1+0], B the
                    // defender's with [0+1]. An A of "王" or a B of "玉" is used as written; any
                    // other value must be a dictionary face, and for 跳 or 駆 its first character is
                    // the face and the following digits the spec.
                    m = Regex.Match(a作品.ルール条件手数行, @"異王[（(](\w+)[/／](\w+)[）)]");
                    if (m.Success) {
                        string[] v駒名連 = new string[] { m.Groups[1].Value, m.Groups[2].Value };
                        string v駒能 = "*";
                        if (v駒名連[0] != "王") { //王　のときはそのまま
                            m = Regex.Match(v駒名連[0], @"^(\w)(\d\d[RLS]?)?");
                            if (Regex.IsMatch(v駒名連[0], "跳|駆")) {
                                v駒名連[0] = m.Groups[1].Value;
                                v駒能 = m.Groups[2].Value;
                            }
                            if (駒名駒面辞書.ContainsValue(v駒名連[0]) == false) {
                                throw new Exception("★異王（○／□）解析失敗...\r\n" + a作品.ルール条件手数行);
                            }
                        }
                        Cls駒基礎[] v王駒定義 = 駒王2定義(a作品, v駒名連[0], v駒能);
                        a作品.攻王面 = v駒名連[0];

                        string v定義行 = "";
                        string v標駒名称 = Regex.Replace(v王駒定義[0].名称, "([A-Za-z0-9)}\\]])$", "$1 ");
                        if (v王駒定義[0].駒属性.HasFlag(Enm駒属性.成)) {
                            string v成駒名称 = Regex.Replace(v王駒定義[1].名称, "([A-Za-z0-9)}\\]])$", "$1 ");
                            v定義行 = v駒名連[0] + ": " + v標駒名称 + "王 >> " + v王駒定義[1].駒面 + ": " + v成駒名称 + "王 [1+0]";
                            a作品.攻成面 = v王駒定義[1].駒面;
                        } else {
                            v定義行 = v駒名連[0] + ": " + v標駒名称 + "王 [1+0]";
                        }
                        a作品.駒定義行.Add(v定義行);
                        if (a作品.駒定義辞書.ContainsKey(v定義行) == false) {
                            a作品.駒定義辞書[v定義行] = v王駒定義;
                        }
                        v駒能 = "*";
                        if (v駒名連[1] != "玉") {
                            m = Regex.Match(v駒名連[1], @"^(\w)(\d\d[RLS]?)?");
                            if (Regex.IsMatch(v駒名連[1], "跳|駆")) {
                                v駒名連[1] = m.Groups[1].Value;
                                v駒能 = m.Groups[2].Value;
                            }
                            if (駒名駒面辞書.ContainsValue(v駒名連[1]) == false) {
                                throw new Exception("★異王（○／□）解析失敗...\r\n" + a作品.ルール条件手数行);
                            }
                        }
                        Cls駒基礎[] v玉駒定義 = 駒王2定義(a作品, v駒名連[1], v駒能);
                        a作品.受王面 = v駒名連[1];

                        string v定義行2 = "";
                        string v受駒名称 = Regex.Replace(v玉駒定義[0].名称, "([A-Za-z0-9)}\\]])$", "$1 ");
                        if (v玉駒定義[0].駒属性.HasFlag(Enm駒属性.成)) {
                            string v成駒名称 = Regex.Replace(v玉駒定義[1].名称, "([A-Za-z0-9)}\\]])$", "$1 ");
                            v定義行2 = v駒名連[1] + ": " + v受駒名称 + "王 >> " + v玉駒定義[1].駒面 + ": " + v成駒名称 + "王 [0+1]";
                            a作品.受成面 = v玉駒定義[1].駒面;
                        } else {
                            v定義行2 = v駒名連[1] + ": " + v受駒名称 + "王 [0+1]";
                        }
                        a作品.駒定義行.Add(v定義行2);
                        if (a作品.駒定義辞書.ContainsKey(v定義行2) == false) {
                            a作品.駒定義辞書[v定義行2] = v玉駒定義;
                        }
                    } else {
                        // A fairy name opening the rule text: when its face appears on the board
                        // or in the attacker hand and a "v玉" cell exists, it is defined as an
                        // ordinary piece and the method returns before the royal flags below;
                        // otherwise it becomes the defender's royal "[0+1]".
                        m = Regex.Match(a作品.ルール条件手数行, REフェアリー駒リスト);
                        if (m.Success) {
                            string v駒名 = m.Groups[1].Value;
                            string v駒面 = 駒名駒面辞書[v駒名];
                            string v定義行 = "";
                            if (a作品.盤面行.Any(x => x.Contains(v駒面)) ||
                                a作品.攻方持駒行.Contains(v駒面)) {
                                if (a作品.盤面行.Any(x => x.Contains("v玉"))) {
                                    //	通常の玉がある場合は攻駒で処理
                                    Cls駒基礎 v駒基礎 = Cls駒基礎.駒基礎取得(v駒面, "", true);
                                    if (v駒基礎 == null) {
                                        v駒基礎 = new Cls駒基礎(Cls駒基礎.拡張駒辞書[Enm駒ID.F1]);
                                        v駒基礎.プロパティ値設定(v駒名, v駒面, Enm駒属性.駒_持, null);
                                    }
                                    int[] v駒数 = 駒数取得(a作品, v駒面);
                                    v定義行 = string.Format("{0}: {1} [{2}+{3}]", v駒面, v駒基礎.名称.TrimEnd(' '), v駒数[0], v駒数[1]);
                                    a作品.駒定義行.Add(v定義行);
                                    if (a作品.駒定義辞書.ContainsKey(v定義行) == false) {
                                        a作品.駒定義辞書[v定義行] = new Cls駒基礎[] { v駒基礎 };
                                    }
                                    return;
                                }
                            }
                            Cls駒基礎[] v王駒定義 = 駒王2定義(a作品, v駒面, "*");
                            a作品.受王面 = v駒面;
                            string v標駒名称 = Regex.Replace(v王駒定義[0].名称, "([A-Za-z0-9)}\\]])$", "$1 ");
                            v定義行 = v駒面 + ": " + v標駒名称 + "王 [0+1]";
                            a作品.駒定義行.Add(v定義行);
                            if (a作品.駒定義辞書.ContainsKey(v定義行) == false) {
                                a作品.駒定義辞書[v定義行] = v王駒定義;
                            }
                        } else {
                            // 寝済の花嫁 uses the fixed faces 子 and 姫 with fixed definition lines.
                            m = Regex.Match(a作品.ルール条件手数行, "寝済の花嫁");
                            if (m.Success) {
                                a作品.攻王面 = "子";
                                a作品.駒定義行.Add("子: 寝済（王）[1+0]");
                                a作品.受王面 = "姫";
                                a作品.駒定義行.Add("姫: 花嫁（王）[0+1]");
                            } else {
                                return;
                            }
                        }
                    }
                }
            }
            // Reached only after one of the branches above has defined a substitute royal; the 王_冠
            // flag is then cleared from the work's own 王 and 玉 definitions.
            Cls駒基礎 v王基礎 = a作品.駒基礎辞書[Enm駒ID.王];
            v王基礎.プロパティ値設定(null, null,
                v王基礎.駒属性 & ~Enm駒属性.王_冠, null);
            Cls駒基礎 v玉基礎 = a作品.駒基礎辞書[Enm駒ID.玉];
            v玉基礎.プロパティ値設定(null, null,
                v玉基礎.駒属性 & ~Enm駒属性.王_冠, null);
        }
        /// <summary>
        /// Returns {royal definition, promoted royal definition or null}; unknown faces throw with
        /// the rule text. The 王_冠 flag is added to the definition, and its ID moves to F2, or to F3
        /// when F2 is taken, if the work already holds that ID.
        /// </summary>
        static Cls駒基礎[] 駒王2定義(Cls作品 a作品, string a駒王面, string a生跳能) {
            Cls駒基礎 v駒基礎 = Cls駒基礎.駒基礎取得(a駒王面, "", true);
            if (v駒基礎 == null) {
                throw new Exception("★条件2駒定義変換エラー...\r\n" + a作品.ルール条件手数行);
            }
            if (Regex.IsMatch(a駒王面, "跳|駆")) {
                if (a駒王面 == "駆") {
                    // For 駆 an "R" is appended to the spec, so "12" becomes "12R" and 跳能変換 builds
                    // a rider.
                    a生跳能 += "R";
                }
                string v名称;
                List<Cls跳能> v跳能連 = 跳能変換(a生跳能, out v名称);
                v駒基礎.プロパティ値設定(v駒基礎.名称 + " {" + v名称 + "}", null, Enm駒属性.未, v跳能連);
            }
            v駒基礎.プロパティ値設定(null, null, Enm駒属性.王_冠 | v駒基礎.駒属性, null);
            // The ID is read before any renumbering, so the test below against F1 uses the
            // looked-up ID, while the F2/F3 checks see the new one.
            Enm駒ID v駒ID = v駒基礎.駒ID;
            if (a作品.駒基礎辞書.ContainsKey(v駒基礎.駒ID)) {
                if (a作品.駒基礎辞書.ContainsKey(Enm駒ID.F2)) {
                    v駒基礎.プロパティ値変更(Enm駒ID.F3, Enm駒ID.未);
                } else {
                    v駒基礎.プロパティ値変更(Enm駒ID.F2, Enm駒ID.未);
                }
            }
            Cls駒基礎 v成駒基礎 = null;
            if (v駒基礎.駒属性.HasFlag(Enm駒属性.成) && v駒ID < Enm駒ID.F1) {
                //成駒
                v成駒基礎 = new Cls駒基礎(Cls駒基礎.拡張駒辞書[v駒基礎.成ID]);
                v成駒基礎.プロパティ値設定(null, null, Enm駒属性.王_冠 | v成駒基礎.駒属性, null);
                // After a move to F2 or F3, the pair is linked to P2 or P3 through プロパティ値変更.
                if (v駒基礎.駒ID == Enm駒ID.F2) {
                    v成駒基礎.プロパティ値変更(Enm駒ID.P2, Enm駒ID.未);
                    v駒基礎.プロパティ値変更(Enm駒ID.未, Enm駒ID.P2);

                } else if (v駒基礎.駒ID == Enm駒ID.F3) {
                    v成駒基礎.プロパティ値変更(Enm駒ID.P3, Enm駒ID.未);
                    v駒基礎.プロパティ値変更(Enm駒ID.未, Enm駒ID.P3);
                }
            } else {
                // Without a promoted partner the 成 flag is cleared, which keeps callers from
                // reading the null second element.
                v駒基礎.プロパティ値設定(null, null,
                    v駒基礎.駒属性 & ~Enm駒属性.成, null);
            }
            return new Cls駒基礎[] { v駒基礎, v成駒基礎 };
        }
        /// <summary>
        /// Keeps the first of any lines that are equal once every space is removed, preserving
        /// order, so "Ｑ: Queen [1+0]" and "Ｑ:Queen [1+0]" collapse into one line.
        /// </summary>
        static void 駒定義行整理(Cls作品 a作品) {
            var v駒定義行 = a作品.駒定義行.ToList();
            a作品.駒定義行.Clear();
            for (int i = 0; i < v駒定義行.Count; i++) {
                a作品.駒定義行.Add(v駒定義行[i]);
                string v比行 = v駒定義行[i].Replace(" ", "");
                for (int j = i + 1; j < v駒定義行.Count; j++) {
                    if (v駒定義行[j].Replace(" ", "") == v比行) {
                        // Duplicates are removed from the working copy as they are found, so a
                        // later index never adds them back.
                        v駒定義行.RemoveAt(j);
                        --j;
                    }
                }
            }
        }
        /// <summary>
        /// Reads one solution block after a最終検索行 into a手順.生指手連, skipping lines already marked read.
        /// It returns false when a new program run or rule line begins, or when an in-text diagram
        /// shows a different position; for a rule line or a differing diagram it first clears the
        /// marks it set, so those lines are read again as part of the next problem.
        /// </summary>
        static bool Fmo系手順行処理(List<Cls作業文書> a文書, Cls作品 a作品, Cls手順 a手順, ref int a最終検索行) {
            List<string> v手順行連 = a手順.生指手連;
            bool v作意ありQ = false;
            bool v余詰めQ = false;
            bool v早詰めQ = false;
            bool v中断Q = false;
            for (int i = a最終検索行 + 1; i < a文書.Count; i++) {
                if (a文書[i].済Q) {
                    continue;
                }
                if (a文書[i].文類 == Enm文類.開始) {
                    return false;
                } else if (a文書[i].文類 == Enm文類.ル条) {
                    // Clearing the marks lets Fmo系作品抽出's SkipWhile stop here, so the next problem
                    // also gets its title and option lines.
                    for (int j = i - 1; j > a最終検索行; j--) {
                        a文書[j].済Q = false;
                    }
                    return false;
                }
                a文書[i].済Q = true;

                if (a文書[i].文類 == Enm文類.再開) {
                    // A resume marker becomes the solution title, prefixed with "#".
                    a手順.タイトル = "#" + a文書[i].工文;
                } else if (a文書[i].文類 == Enm文類.手順 || a文書[i].文類 == Enm文類.手了) {
                    //
                    //	FMOはシフト書式とロング書式に分かれ、ロング書式は終詰と中合、王手ラッシュが付加される
                    //
                    if (a文書[i].文類 == Enm文類.手順 || a文書[i].工文 != "以上" /* 「…以上」は除外*/) {
                        v作意ありQ = true;
                        v手順行連.Add(a文書[i].工文);
                        if (a文書[i].文類 == Enm文類.手順) {
                            Fmo系手順行切出し(a文書, v手順行連, ref i);
                        }
                        //	2017/01/08は短い手順文書（傍の瞳）に余詰・早詰が付けられたが...
                        //	余詰・早詰行が他にもある
                        //	最終検索手順：86手以下の早詰がありました
                        //	余詰：２２手目より余詰あり
                        //	余詰
                        //	・無し：33手
                        //	不完全作：62手まで手順に不備あり
                        //
                        if (v余詰めQ && a手順.タイトル.Contains("余詰") == false) {
                            a手順.タイトル += "［余詰］";
                        } else if (v早詰めQ && a手順.タイトル.Contains("早詰") == false) {
                            a手順.タイトル += "［早詰］";
                        } else if (v中断Q && a手順.タイトル.Contains("中断") == false) {
                            a手順.タイトル += "【中断】";
                        }
                    }
                    // Records where the block ended so the next call resumes after it.
                    a最終検索行 = i;
                    break;
                } else if (a文書[i].文類 == Enm文類.盤面 || a文書[i].文類 == Enm文類.持駒) { //or 余詰行、換行処理
                    Cls作品 v新方作品 = new Cls作品("FMO", a作品.プログラム);
                    if (a文書[i].文類 == Enm文類.持駒) {
                        string v受方持駒 = Regex.Replace(a文書[i].工文, @"^\w*持駒[:：]((?:\w[A-Z]?\d*\s*)+|なし)\s*(\w*持駒.*)*$", @"$1");
                        v新方作品.受方持駒行 = Regex.Replace(v受方持駒, @"[\s\t　]*", "");
                        for (++i; i < a文書.Count; ++i) {
                            a文書[i].済Q = true;
                            if (a文書[i].文類 == Enm文類.盤面) {
                                break;
                            }
                        }
                    }
                    盤面切出し(a文書, v新方作品, ref i);
                    //	余詰行、換行処理の盤面が不適切な場合の対応
                    if (a作品.同盤面P(v新方作品) == false) {
                        // A differing diagram ends this problem, unless the work has a retrograde
                        // rule and 同駒数P accepts the piece counts.
                        if (a作品.逆算ルール == "" || a作品.同駒数P(v新方作品) == false) {
                            //	FMOは作品と手順が別スレッド処理なので攻めた方がよいw
                            //	また枝変化も後の処理で対応
                            for (int j = i; j > a最終検索行; j--) {
                                a文書[j].済Q = false;
                            }
                            return false;
                        }
                    }
                }
                if (a文書[i].文類 == Enm文類.其他) {
                    // "余詰：n手目より" lines drop their following moves; other 余詰 lines set the 余詰 tag,
                    // except those of the form "余詰：n手目..." without より.
                    if (a文書[i].工文.StartsWith("余詰")) {
                        if (Regex.IsMatch(a文書[i].工文, @"余詰：\d+手目より")) {
                            List<string> v余詰行連 = new List<string>();
                            Fmo系手順行切出し(a文書, v余詰行連, ref i);
                        } else if (Regex.IsMatch(a文書[i].工文, @"余詰：\d+手目") == false) { //余詰：１３手目:中退
                            v余詰めQ = true;
                        }
                    } else if (a文書[i].工文.StartsWith("早詰") && a文書[i].工文.StartsWith("早詰の有無を確認") == false) {
                        v早詰めQ = true;
                    } else if (a文書[i].工文.StartsWith("最終検索手順")) {
                        v中断Q = true;
                    } else if (a文書[i].工文.StartsWith("指定手順:")) {
                        // 指定手順: and 非限定 blocks are consumed into lists that are then dropped.
                        List<string> v指定行連 = new List<string>();
                        Fmo系手順行切出し(a文書, v指定行連, ref i);
                    } else if (a文書[i].工文.StartsWith("非限定")) {
                        List<string> v中合行連 = new List<string>();
                        Fmo系手順行切出し(a文書, v中合行連, ref i);
                    }
                }
            }
            // True only when a solution block was read; reaching the end of the lines without one
            // gives false.
            return v作意ありQ;
        }
        /// <summary>
        /// Consumes the move lines after i into a手順行 and stops after adding a 手了 line. Every line
        /// it looks at is marked read, including the first non-move line, at which it steps i back
        /// so the caller's increment lands on it again.
        /// </summary>
        static void Fmo系手順行切出し(List<Cls作業文書> a文書, List<string> a手順行, ref int i) {
            for (++i; i < a文書.Count; ++i) {
                a文書[i].済Q = true;
                if (a文書[i].文類 == Enm文類.手了) {
                    a手順行.Add(a文書[i].工文);
                    break;
                } else if (a文書[i].文類 == Enm文類.手順) {
                    a手順行.Add(a文書[i].工文);
                } else {
                    --i;
                    break;
                }
            }
        }

        //	FM出力（form1出力対応）ＸＭＬ文書作品抽出
        //
        static List<Cls作品> FmXml作品抽出(List<string> a文書) {
            List<Cls作品> o作品連 = new List<Cls作品>();
            //	今のところ、1作品しか入っていない筈だから...
            Cls作品 v作品 = FmXml作品切出し(a文書);
            if (v作品 != null) {
                v作品.作画用変換();
                o作品連.Add(v作品);
            }
            return o作品連;
        }
        /// <summary>
        /// Reads one XML problem: header tags up to the first &lt;局面&gt;, the initial position,
        /// then every later &lt;局面&gt; with its moves and position, up to &lt;/詰将棋&gt;. Running out
        /// of lines before a required closing tag returns null.
        /// </summary>
        static Cls作品 FmXml作品切出し(List<string> a文書) {
            Cls作品 o作品 = new Cls作品("XML");
            Match m;
            int i = -1;
            // The start tag must be a whole line once all whitespace is removed.
            do {
                if (++i >= a文書.Count) {
                    return null;
                }
            } while (Regex.Replace(a文書[i], @"\s", "") != ReFmXml開始);

            string v作者 = "";
            string v作品名 = "";
            string v発表場所 = "";
            string v発表年月 = "";
            string v規則 = "";
            string v総手数 = "";
            string v盤サイズ = "";
            // Tag values are HTML-decoded through HttpUtility.HtmlDecode, so "&amp;" becomes "&";
            // 総手数 and 盤サイズ are kept raw.
            do {
                if (++i >= a文書.Count) {
                    return null;
                } else if ((m = Regex.Match(a文書[i], @"<作者>(.*)</作者>")).Success) {
                    v作者 = HttpUtility.HtmlDecode(m.Groups[1].Value);
                } else if ((m = Regex.Match(a文書[i], @"<作品名>(.*)</作品名>")).Success) {
                    v作品名 = HttpUtility.HtmlDecode(m.Groups[1].Value);
                } else if ((m = Regex.Match(a文書[i], @"<発表場所>(.*)</発表場所>")).Success) {
                    v発表場所 = HttpUtility.HtmlDecode(m.Groups[1].Value);
                } else if ((m = Regex.Match(a文書[i], @"<発表年月>(.*)</発表年月>")).Success) {
                    v発表年月 = HttpUtility.HtmlDecode(m.Groups[1].Value);
                } else if (Regex.Replace(a文書[i], @"\s", "") == "<備考>") {
                    do {
                        if (++i >= a文書.Count) {
                            return null;
                        } else if ((m = Regex.Match(a文書[i], Re駒定義行)).Success) {
                            o作品.駒定義行.Add(HttpUtility.HtmlDecode(m.Groups[1].Value));
                        } else if ((m = Regex.Match(a文書[i], Reオプション行)).Success) {
                            o作品.オプション行.Add(HttpUtility.HtmlDecode(m.Value));
                        }
                    } while (Regex.Replace(a文書[i], @"\s", "") != "</備考>");
                    continue;
                } else if ((m = Regex.Match(a文書[i], @"<ルール>(.*)</ルール>")).Success) {
                    v規則 = HttpUtility.HtmlDecode(m.Groups[1].Value);
                } else if ((m = Regex.Match(a文書[i], @"<総手数>(.*)</総手数>")).Success) {
                    v総手数 = m.Groups[1].Value;
                } else if ((m = Regex.Match(a文書[i], @"<盤サイズ>(.*)</盤サイズ>")).Success) {
                    v盤サイズ = m.Groups[1].Value;
                }
            } while (Regex.Replace(a文書[i], @"\s", "") != "<局面>");

            if (v作者 != "") {
                o作品.タイトル行 = v作者 ?? "";
            }
            if (v作品名 != "") {
                o作品.タイトル行 += "/" + v作品名;
            }
            if (v発表場所 != "") {
                o作品.タイトル行 += "/" + v発表場所;
            }
            if (v発表年月 != "") {
                o作品.タイトル行 += "/" + v発表年月;
            }
            if (o作品.タイトル行.StartsWith("/")) {
                o作品.タイトル行 = o作品.タイトル行.Substring(1);
            }

            // With a count the rule text becomes "rule n手"; if the rule is not recognized it falls
            // back to "（ルール不明） n手" with 指定手数 parsed from the count, so a count of "9" gives 9.
            if (ルール条件手数解析(v総手数 != "" ? v規則 + " " + v総手数 + "手" : v規則, o作品) == false) {
                if (v総手数 != "") {
                    o作品.ルール条件手数行 = "（ルール不明） " + v総手数 + "手";
                    o作品.指定手数 = int.Parse(v総手数);
                } else {
                    o作品.ルール条件手数行 = "（ルール不明）";
                }
            }
            // 盤サイズ sets both files and ranks; without it the board is 9×9.
            if (v盤サイズ != "") {
                o作品.盤筋数 = o作品.盤段数 = int.Parse(v盤サイズ);
            } else {
                o作品.盤筋数 = o作品.盤段数 = 9;
            }

            //	盤面初期化
            o作品.盤面行 = 空盤面行作成(o作品.盤筋数, o作品.盤段数);

            //	局面作成
            List<string> v局面連 = 局面作成(a文書, o作品, ref i);
            if (v局面連 == null)
                return null;
            //	初期局面を局面連に格納
            o作品.手順局面行.Add(v局面連);
            Efp駒定義変換(o作品);
            //	各駒の性質を設定
            Cls駒基礎.駒基礎辞書拡張(o作品);

            for (; ; ) {
                if (++i >= a文書.Count) {
                    break;
                }
                if (Regex.Replace(a文書[i], @"\s", "") == "<局面>") {
                    // Each later <局面> is read twice: first for its <指手> entries, then from its
                    // opening line again by 局面作成 to build the position on a fresh empty board.
                    int v開始位置 = i;
                    int v手数 = 0;
                    do {
                        if (++i >= a文書.Count) {
                            return null;
                        }
                        if ((m = Regex.Match(a文書[i], @"<手数>(-)?(\d+)</手数>")).Success) {
                            v手数 = int.Parse(m.Groups[2].Value);
                            if (m.Groups[1].Value == "-") {
                                v手数 *= -1;
                            }
                        } else if ((m = Regex.Match(a文書[i], @"<指手>(.*)</指手>")).Success) {
                            o作品.手順行.Add(HttpUtility.HtmlDecode(m.Groups[1].Value));
                            // A "／" is added after a move when the last <手数> read in this block
                            // was 0 or no <手数> came before the <指手>.
                            if (v手数 == 0) {
                                o作品.手順行.Add("／");
                            }
                        }
                    } while (Regex.Replace(a文書[i], @"\s", "") != "</局面>");
                    i = v開始位置;
                    Cls作品 v別作品 = new Cls作品("XML");
                    v別作品.盤筋数 = o作品.盤筋数;
                    v別作品.盤面行 = 空盤面行作成(o作品.盤筋数, o作品.盤段数);
                    v局面連 = 局面作成(a文書, v別作品, ref i);
                    if (v局面連 == null) {
                        return null;
                    }
                    o作品.手順局面行.Add(v局面連);
                }

                if (Regex.Replace(a文書[i], @"\s", "") == ReFmXml終了) {
                    break;
                }
            }
            // When the move count equals the target total a "まで" entry is added, so 5 moves with
            // 指定手数 5 get "まで"; with a retrograde rule one entry is subtracted before comparing
            // with 指定逆算手数 plus 指定手数.
            if (o作品.逆算ルール == "") {
                if (o作品.手順行.Count == o作品.指定手数 + o作品.第2指定手数) {
                    o作品.手順行.Add("まで"); //	手数表記無し指定に対応
                }
            } else {
                if (o作品.手順行.Count - 1 == o作品.指定逆算手数 + o作品.指定手数) {
                    o作品.手順行.Add("まで"); //	同上
                }
            }
            return o作品;
        }
        /// <summary>
        /// Returns 段 rows, each made of one " ・" cell per 筋; the defaults give 9×9.
        /// </summary>
        static List<string> 空盤面行作成(int a筋数 = 9, int a段数 = 9) {
            List<string> o盤面連 = new List<string>();
            string v盤面行 = "";
            for (int i = 1; i <= a筋数; i++) {
                v盤面行 += " ・";
            }
            for (int i = 1; i <= a段数; i++) {
                o盤面連.Add(v盤面行);
            }
            return o盤面連;
        }
        /// <summary>
        /// Reads position tags from the line after i until &lt;/局面&gt; and returns [defender hand,
        /// every board row, attacker hand]. 特殊配置 cells are written with a space marker, 回転 squares
        /// get an 'n' marker, and the defender hand is recomputed when it is empty; null if the
        /// lines run out.
        /// </summary>
        static List<string> 局面作成(List<string> a文書, Cls作品 a作品, ref int i) {
            List<string> v局面連 = new List<string>();
            Match m;
            do {
                if (++i >= a文書.Count) {
                    return null;
                } else if ((m = Regex.Match(a文書[i], @"<攻方配置>(.*)</攻方配置>")).Success) {
                    盤面行設定(a作品, m, ' ');
                } else if ((m = Regex.Match(a文書[i], @"<攻方持駒>(.*)</攻方持駒>")).Success) {
                    a作品.攻方持駒行 = m.Groups[1].Value;
                } else if ((m = Regex.Match(a文書[i], @"<受方配置>(.*)</受方配置>")).Success) {
                    盤面行設定(a作品, m, 'v');
                } else if ((m = Regex.Match(a文書[i], @"<受方持駒>(.*)</受方持駒>")).Success) {
                    a作品.受方持駒行 = m.Groups[1].Value;
                } else if ((m = Regex.Match(a文書[i], @"<特殊配置>(.*)</特殊配置>")).Success) {
                    盤面行設定(a作品, m, ' ');
                } else if ((m = Regex.Match(a文書[i], @"<回転[^>]*>(.*)</回転>")).Success) {
                    回転盤面行設定(a作品, m, ' ');
                }
            } while (Regex.Replace(a文書[i], @"\s", "") != "</局面>");
            v局面連.Add(受方持駒行編集(a作品.受方持駒行, a作品.盤面行, a作品.攻方持駒行));
            v局面連.AddRange(a作品.盤面行);
            v局面連.Add(a作品.攻方持駒行);
            return v局面連;
        }
        /// <summary>
        /// For each "file rank face" token, rewrites the row of that rank: the leftmost cell is the
        /// highest file, counting down, so with 9 files "52金" replaces the fifth cell of the second
        /// row. ● and ○ are written with a space marker whatever a属 is; a rank outside the rows
        /// throws from the list indexer.
        /// </summary>
        static void 盤面行設定(Cls作品 a作品, Match m, char a属) {
            foreach (Match v in Regex.Matches(Regex.Replace(m.Groups[1].Value, @"\s", ""), @"(\d)(\d)(\S[A-Z]?)")) {
                int v筋 = int.Parse(v.Groups[1].Value);
                int v段 = int.Parse(v.Groups[2].Value);
                string v駒面 = v.Groups[3].Value;
                char v属性 = v駒面 == "●" || v駒面 == "○" ? ' ' : a属;
                string v基礎配置 = string.Format("{0}{1}", v属性, v駒面);
                MatchCollection v行駒連 = Regex.Matches(a作品.盤面行[v段 - 1], @"[ v_~n]\S[A-Z]?");
                StringBuilder v行連 = new StringBuilder();
                int w筋 = a作品.盤筋数;
                foreach (Match w in v行駒連) {
                    if (w筋 == v筋) {
                        v行連.Append(v基礎配置);
                    } else {
                        v行連.Append(w.Value);
                    }
                    --w筋;
                }
                a作品.盤面行[v段 - 1] = v行連.ToString();
            }
        }
        /// <summary>
        /// Walks the row in the same way and replaces the marker of the named square with 'n',
        /// keeping its face.
        /// </summary>
        static void 回転盤面行設定(Cls作品 a作品, Match m, char a属) {
            foreach (Match v in Regex.Matches(Regex.Replace(m.Groups[1].Value, @"\s", ""), @"(\d)(\d)")) {
                int v筋 = int.Parse(v.Groups[1].Value);
                int v段 = int.Parse(v.Groups[2].Value);
                MatchCollection v行駒連 = Regex.Matches(a作品.盤面行[v段 - 1], @"[ v_~n]\S[A-Z]?");
                StringBuilder v行連 = new StringBuilder();
                int w筋 = a作品.盤筋数;
                foreach (Match w in v行駒連) {
                    if (w筋 == v筋) {
                        v行連.Append("n" + w.Value.Substring(1));
                    } else {
                        v行連.Append(w.Value);
                    }
                    --w筋;
                }
                a作品.盤面行[v段 - 1] = v行連.ToString();
            }
        }
        /// <summary>
        /// Returns the given defender hand when it is not empty; otherwise it derives one as the
        /// standard set (飛2 角2 金4 銀4 桂4 香4 歩18) minus the pieces on the board and in the attacker
        /// hand. Pieces at zero or below are omitted, a count of 1 is written as the bare face and
        /// larger counts are written with their number, e.g. 金 left at 1 gives "金" and 銀 at 4 gives
        /// "銀4".
        /// </summary>
        static string 受方持駒行編集(string a受方持駒行, List<string> a盤面行, string a攻方持駒行) {
            if (a受方持駒行 != "") {
                return a受方持駒行;
            }
            //	把握していない受方の持駒より再計算する（持駒行欠如への対処）
            Dictionary<string, int> v持駒辞書 =
                new Dictionary<string, int> {
                    {"飛", 2}, {"角", 2}, {"金", 4}, {"銀", 4}, {"桂", 4}, {"香", 4}, {"歩", 18}
                };
            foreach (string v盤面行 in a盤面行) {
                // Markers ' ', 'v', '~', '_' and empty squares are removed; cells marked 'n' or
                // '+' are skipped as two characters and so are not subtracted.
                string v作業行 = Regex.Replace(v盤面行, @"[ v~_・]", "");
                while (v作業行 != "") {
                    if (Regex.IsMatch(v作業行, @"^[n+]")) {
                        v作業行 = v作業行.Substring(2);
                    } else {
                        // Each remaining face is mapped through Cls作品.元駒面 before it is looked up,
                        // and faces outside the standard set are ignored.
                        string v駒 = Cls作品.元駒面(v作業行.Substring(0, 1));
                        if (v持駒辞書.ContainsKey(v駒)) {
                            --v持駒辞書[v駒];
                        }
                        v作業行 = v作業行.Substring(1);
                    }
                }
            }
            string v持行 = a攻方持駒行;
            while (v持行 != "") {
                // An 'n'-marked hand entry is skipped together with its count; a listed face
                // subtracts its count, or one when no digits follow.
                if (v持行.StartsWith("n")) {
                    v持行 = Regex.Replace(v持行.Substring(2), @"^\d+", "");
                } else {
                    string v駒 = v持行.Substring(0, 1);
                    if (v持駒辞書.ContainsKey(v駒)) {
                        Match m = Regex.Match(v持行.Substring(1), @"^\d+");
                        if (m.Success) {
                            int v数 = int.Parse(m.Value);
                            v持駒辞書[v駒] -= v数;
                            v持行 = v持行.Substring(1 + m.Length);
                        } else {
                            --v持駒辞書[v駒];
                            v持行 = v持行.Substring(1);
                        }
                    } else {
                        v持行 = v持行.Substring(1);
                    }
                }
            }
            string v結果 = "";
            foreach (var v in v持駒辞書) {
                if (v.Value == 1) {
                    v結果 += v.Key;
                } else if (v.Value >= 2) {
                    v結果 = string.Format("{0}{1}{2}", v結果, v.Key, v.Value);
                }
            }
            return v結果;
        }

        //	文書から作品を切り出す
        //
        public static List<Cls作品> 作品抽出(List<string> p文書) {
            // The probes run in a fixed order and the first layout whose markers are all present
            // wins; lines matching none of them give an empty list, while the board-output
            // extractor can return null.
            if (p文書.Any(x => Regex.IsMatch(x, ReFmXml開始))) {
                if (p文書.Any(x => Regex.IsMatch(x, ReFmXml終了))) {
                    return FmXml作品抽出(p文書);
                }
            }
            if (p文書.Any(x => Regex.IsMatch(x, ReFdb開始))) {
                if (p文書.Any(x => Regex.IsMatch(x, ReFdb終了))) {
                    return Fdb作品抽出(p文書);
                }
            }
            // 柿木 files are recognized by their fixed header line or their column-heading line.
            if (p文書.Any(x => x.StartsWith("# --- Kifu for Windows"))
                || p文書.Any(x => x.StartsWith("手数----指手---------消費時間--"))) {
                return 柿木作品抽出(p文書);
            }
            // Compact FM output needs a rule line with a "#n" count, a move line and a まで line.
            if (p文書.Any(x => Regex.IsMatch(x, Reルール) && Regex.IsMatch(x, @"##?-?\d+(\+\d+)?"))) {
                if (p文書.Any(x => Regex.IsMatch(x, Re指手行))) {
                    if (p文書.Any(x => Regex.IsMatch(x, Reまで行))) {
                        return Fm簡易出力作品抽出(p文書);
                    }
                }
            }
            if (p文書.Any(x => Regex.IsMatch(x, Re筋字行))) {
                if (p文書.Any(x => Regex.IsMatch(x, Re横枠行))) {
                    if (p文書.Any(x => Regex.IsMatch(x, Re盤面行))) {
                        return Fmo系作品抽出(p文書);
                    }
                }
            }
            return new List<Cls作品>();
        }
        /// <summary>
        /// True when removing every non-empty condition match from s leaves nothing: "安南" gives
        /// true, "安南X" gives false, and an empty string gives true.
        /// </summary>
        public static bool 条件P(string s) {
            string v文 = s;
            foreach (Match m in Regex.Matches(v文, Re条件, RegexOptions.IgnoreCase)) {
                if (m.Value == "") {
                    continue;
                }
                v文 = v文.Replace(m.Value, "");
            }
            return v文 == "";
        }
        /// <summary>
        /// Splits a rule line into counts, retrograde rule, main rule, conditions, trailing
        /// conditions and a 『』 title, and writes them to the work only on success. For "協力詰 『X』 7手"
        /// it sets 指定手数 7, ルール 協力詰 (as normalized by Utl.ルール正規化), title "X" and ルール条件手数行 "協力詰 7手".
        /// It returns false without touching the work when no rule is found or a retrograde rule
        /// lacks a second count.
        /// </summary>
        static bool ルール条件手数解析(string a入力行, Cls作品 a作品) {
            Match m;
            int v攻手数 = 0;
            int v受手数 = 0;
            int v逆算手数 = 0;
            string v規則 = "";
            string v逆規則 = "";
            string v条件 = "";
            string v後置条 = "";
            string v残余 = a入力行;

            //	総手数処理
            Regex v総数 = new Regex(Re手数);
            // Only the first count is taken and removed; commas are stripped before parsing, so
            // "1,234+1手" gives 1234 and 1.
            m = v総数.Match(v残余);
            if (m.Success) {
                v攻手数 = int.Parse(m.Groups[1].Value.Replace(",", ""));
                if (m.Groups[2].Value != "") {
                    v受手数 = int.Parse(m.Groups[2].Value.Replace(",", ""));
                }
                v残余 = v総数.Replace(v残余, "", 1);
            }

            //	逆算ルール処理
            m = Regex.Match(v残余, Re逆算ルール, RegexOptions.IgnoreCase);
            // With a retrograde rule the first count becomes the retrograde count and a second
            // count is searched; for "協力逆算3手 ばか詰5手" that gives 3 and 5. Without a second count the
            // "+m" part becomes the main count.
            if (m.Success) {
                v逆規則 = m.Value;
                v残余 = Regex.Replace(v残余, m.Value, "");
                v逆算手数 = v攻手数;
                m = Regex.Match(v残余, Re手数);
                if (m.Success) {
                    v攻手数 = int.Parse(m.Groups[1].Value.Replace(",", ""));
                } else {
                    if (v受手数 == 0) {
                        //	総手数しか設定されていない
                        return false;
                    }
                    v攻手数 = v受手数;
                    v受手数 = 0;
                }
                v残余 = Regex.Replace(v残余, m.Value, "");
            }
            v残余 = Regex.Replace(v残余, Re逆算ルール, "");

            //	主ルール処理
            v残余 = Regex.Replace(v残余, "連続ばか自殺詰", "連続自殺詰");
            m = Regex.Match(v残余, Reルール, RegexOptions.IgnoreCase);
            if (m.Success == false) {
                // Only the exact text "（ルール不明）" may stand in for a missing rule.
                if (v残余 != "（ルール不明）") {
                    return false;
                }
                m = Regex.Match(v残余, "（ルール不明）");
            }
            v規則 = Utl.ルール正規化(m.Value);
            v残余 = Regex.Replace(v残余, m.Value, "");

            //	主条件処理
            foreach (Match v in Regex.Matches(v残余, Re条件, RegexOptions.IgnoreCase)) {
                if (v.Value != "") {
                    v条件 += Utl.条件正規化(v.Value);
                    v残余 = Regex.Replace(v残余, v.Value, "");
                }
            }

            //	後置条件処理
            foreach (Match v in Regex.Matches(v残余, Re後置条件, RegexOptions.IgnoreCase)) {
                if (v.Value != "") {
                    // Trailing conditions are stored with 玉 replaced by 王.
                    v後置条 += v.Value.Replace("玉", "王");
                    v残余 = Regex.Replace(v残余, v.Value, "");
                }
            }

            //	タイトル処理
            m = Regex.Match(v残余, "『([^』]*)』");
            // ルール条件手数行 is the original input minus the 『』 part, not the stripped remainder.
            v残余 = a入力行;
            if (m.Success) {
                a作品.タイトル行 = m.Groups[1].Value;
                v残余 = Regex.Replace(v残余, @"\s*『([^』]*)』", "");
            }

            a作品.ルール条件手数行 = v残余;
            a作品.指定手数 = v攻手数;
            a作品.第2指定手数 = v受手数;
            a作品.指定逆算手数 = v逆算手数;
            a作品.ルール = v規則;
            a作品.逆算ルール = v逆規則;
            a作品.条件 = v条件;
            a作品.後置条件 = v後置条;
            return true;
        }

        /// <summary>
        /// Starting at board row i, consumes rows and stores their cell text, then at the first
        /// other line sets 盤段数 to the number of rows held. One frame line may be skipped; a hand
        /// line after it becomes the attacker hand and the method returns with i on that line,
        /// otherwise i stays on the first unused line.
        /// </summary>
        static void 盤面切出し(List<Cls作業文書> a文書, Cls作品 a作品, ref int i) {
            for (; i < a文書.Count; i++) {
                a文書[i].済Q = true;
                Match m;
                if (a文書[i].文類 != Enm文類.盤面) {
                    a作品.盤段数 = a作品.盤面行.Count();
                    if (a文書[i].文類 == Enm文類.横枠) {
                        ++i;
                        a文書[i].済Q = true;
                    }
                    if (a文書[i].文類 != Enm文類.持駒) {
                        break;
                    }
                    string v持行 = Regex.Replace(a文書[i].工文, @"^\w*持駒[:：]((?:\w[A-Z]?\d*\s*)+|なし)\s*(\w*持駒.*)*$", @"$1");
                    a作品.攻方持駒行 = Regex.Replace(v持行, @"\s*", "");
                    return;
                }
                m = Regex.Match(a文書[i].工文, Re盤面行);
                a作品.盤面行.Add(m.Groups[1].Value);
            }
        }
        /// <summary>
        /// The 柿木 layout is read as one problem; an exception is only shown, and the list stays
        /// empty.
        /// </summary>
        static List<Cls作品> 柿木作品抽出(List<string> a文書) {
            List<Cls作品> o作品連 = new List<Cls作品>();
            List<Cls作業文書> v文書 = new List<Cls作業文書>(a文書.Select(x => new Cls作業文書(x)));
            try {
                //	作品切出し
                Cls作品 v作品 = 柿木作品切出し(v文書);
                if (v作品 != null) {
                    v作品.作画用変換();
                    o作品連.Add(v作品);
                }
            } catch (Exception ex) {
                Utl.ExclamationBox(ex.Message);
            }
            return o作品連;
        }
        /// <summary>
        /// Reads header fields until the first hand line, which is the defender's, then the board
        /// and the attacker hand after it, then the moves. Returns null when no hand line exists.
        /// </summary>
        static Cls作品 柿木作品切出し(List<Cls作業文書> a文書) {
            Cls作品 o作品 = new Cls作品("柿木");
            int v最終ヘッダー行 = -1;
            int v最終盤面行 = -1;
            string v作者 = "";
            string v作品名 = "";
            string v発表誌 = "";
            string v発表年月 = "";
            string v詰条 = "";
            int v総手数 = 0;
            Match m;
            for (int i = 0; i < a文書.Count; ++i) {
                a文書[i].済Q = true;
                if (a文書[i].文類 == Enm文類.持駒) {
                    v最終ヘッダー行 = i;
                    break;
                } else if (a文書[i].文類 == Enm文類.開始) {
                    o作品.プログラム = "Kifu";
                } else if (a文書[i].文類 == Enm文類.ル条) {
                    // 分類：/種別： lines hold the rule text after the colon.
                    v詰条 = Regex.Replace(a文書[i].工文, @"(?:分類|種別)：(.*)$", "$1");
                } else if ((m = Regex.Match(a文書[i].工文, "作者：(.*)$")).Success) {
                    v作者 = m.Groups[1].Value;
                } else if ((m = Regex.Match(a文書[i].工文, "作品名：(.*)$")).Success) {
                    v作品名 = m.Groups[1].Value;
                } else if ((m = Regex.Match(a文書[i].工文, "発表誌：(.*)$")).Success) {
                    v発表誌 = m.Groups[1].Value;
                } else if ((m = Regex.Match(a文書[i].工文, "発表年月：(.*)$")).Success) {
                    v発表年月 = m.Groups[1].Value;
                } else if ((m = Regex.Match(a文書[i].工文, "手数：([0-9,]+)")).Success) {
                    v総手数 = int.Parse(m.Groups[1].Value.Replace(",", ""));
                }
            }
            if (v最終ヘッダー行 == -1) {
                return null;
            }
            if (v作者 != "") {
                o作品.タイトル行 = v作者 ?? "";
            }
            if (v作品名 != "") {
                o作品.タイトル行 += "/" + v作品名;
            }
            if (v発表誌 != "") {
                o作品.タイトル行 += "/" + v発表誌;
            }
            if (v発表年月 != "") {
                o作品.タイトル行 += "/" + v発表年月;
            }
            if (o作品.タイトル行.StartsWith("/")) {
                o作品.タイトル行 = o作品.タイトル行.Substring(1);
            }
            //	規則/詰条/総手数
            string v条件手数行 = v総手数 == 0 ? v詰条 : string.Format("{0} {1}手", v詰条, v総手数);
            if (ルール条件手数解析(v条件手数行, o作品) == false) {
                o作品.ルール条件手数行 = "（ルール不明）";
            }
            //	持駒
            string v持行 = Regex.Replace(a文書[v最終ヘッダー行].工文, @"^\w*持駒：((?:\w\d*\s*)+|なし).*?$", @"$1");
            o作品.受方持駒行 = 柿木持駒編集(v持行);
            //	盤面
            int v盤面開始行 = -1;
            for (int i = v最終ヘッダー行 + 1; i < a文書.Count; ++i) {
                if (a文書[i].文類 == Enm文類.盤面) {
                    盤面切出し(a文書, o作品, ref i);
                    // 竜 is replaced by 龍 in every row.
                    o作品.盤面行 = o作品.盤面行.ConvertAll(x => x.Replace('竜', '龍'));
                    if (o作品.攻方持駒行 == "") {
                        // Without an attacker hand line the move search restarts from the first
                        // line, since v最終盤面行 is still -1.
                        i = v最終盤面行;
                    }
                    o作品.攻方持駒行 = 柿木持駒編集(o作品.攻方持駒行);
                    v盤面開始行 = i;
                    break;
                }
            }
            //	手順
            柿木手順行処理(a文書, o作品, o作品.手順行, v盤面開始行);

            return o作品;
        }
        /// <summary>
        /// Removes whitespace and turns kanji counts into digits: 十 with no kanji digit after it
        /// becomes "10", any other 十 becomes "1", so "歩十" gives "歩10" and "歩十二" gives "歩1二"; every
        /// remaining kanji digit is then replaced one character at a time through Utl.漢2数.
        /// </summary>
        static string 柿木持駒編集(string a持駒) {
            string v行 = Regex.Replace(Regex.Replace(a持駒, @"\s", ""), "十(?![一二三四五六七八九])", "10").Replace('十', '1');
            for (; ; ) {
                Match m = Regex.Match(v行, "[〇一二三四五六七八九]");
                if (m.Success == false) {
                    break;
                }
                v行 = string.Format("{0}{1}{2}", v行.Substring(0, m.Index), Utl.漢2数(m.Value[0]), v行.Substring(m.Index + 1));
            }
            return v行;
        }
        /// <summary>
        /// Adds each move line after the board, normalized, and stops after adding an end line that
        /// is not of the form "n 詰".
        /// </summary>
        static void 柿木手順行処理(List<Cls作業文書> a文書, Cls作品 a作品, List<string> a手順行, int a最終検索行) {
            for (int i = a最終検索行 + 1; i < a文書.Count; ++i) {
                a文書[i].済Q = true;
                if (a文書[i].文類 == Enm文類.手順) {
                    // The move is taken from the line with its number already stripped by Cls作業文書,
                    // and whitespace inside it is removed.
                    string w手 = Regex.Replace(Regex.Match(a文書[i].工文, Re柿木指手行2).Groups[1].Value, @"\s", "");
                    if (w手[0] != '同') {
                        // Unless the move starts with 同, the full-width file goes through Utl.全2数
                        // and the kanji rank through Utl.漢2数.
                        w手 = string.Format("{0}{1}{2}", Utl.全2数(w手[0]), Utl.漢2数(w手[1]), w手.Substring(2));
                    }
                    // 竜 becomes 龍, and 成銀, 成桂, 成香 become 全, 圭, 杏 by the position of the piece in
                    // "銀桂香".
                    a手順行.Add(Regex.Replace(w手.Replace('竜', '龍'), "成([銀桂香])", m => "全圭杏"["銀桂香".IndexOf(m.Groups[1].Value)].ToString()));
                } else if (a文書[i].文類 == Enm文類.手了 && Regex.IsMatch(a文書[i].工文, "^\\d+\\s詰") == false) { //   詰みあり 49手
                    a手順行.Add(a文書[i].工文);
                    break;
                }
            }
        }
        //	生行を解析し、文類と
        //
        class Cls作業文書 {
            /// <summary>
            /// The raw line as given.
            /// </summary>
            public string 元文 { get; }
            /// <summary>
            /// The line without leading spaces and tabs; for numbered 柿木 move lines the number is
            /// stripped as well.
            /// </summary>
            public string 工文 { get; }
            /// <summary>
            /// Settable because the cutters relabel lines, e.g. a rule line that fails to parse
            /// becomes 其他.
            /// </summary>
            public Enm文類 文類 { get; set; }
            /// <summary>
            /// The consumed flag; the board-output and 柿木 cutters set it as they read, and the
            /// board-output extractor drops the leading run of set lines.
            /// </summary>
            public bool 済Q { get; set; }

            /// <summary>
            /// Classifies the line by the first matching test in a fixed order, so earlier tests
            /// shadow later ones: search-progress lines are 其他 before the rule test, and rule lines
            /// must not look like 余詰 or "n手詰" reports.
            /// </summary>
            public Cls作業文書(string a文) {
                元文 = a文;
                工文 = 元文.TrimStart(' ', '\t');

                if (Regex.IsMatch(工文, @"\d+手検索") || Regex.IsMatch(工文, @"^\d+手以下の早詰がありました")) {
                    文類 = Enm文類.其他;
                } else if (Regex.IsMatch(工文, Reルール)
                        && Regex.IsMatch(工文, Re手数)
                        && Regex.IsMatch(工文, @"余詰：") == false
                        && Regex.IsMatch(工文, @"\d+手で?詰") == false) {
                    int v手数 = 0;
                    // The count is digits only, so TryParse fails only when it overflows int, and
                    // such lines become 其他.
                    if (int.TryParse(Regex.Match(工文, Re手数).Groups[1].Value.Replace(",", ""), out v手数)) {
                        文類 = Enm文類.ル条;
                    } else {
                        文類 = Enm文類.其他;
                    }
                } else if (Regex.IsMatch(工文, Re指手行) || Regex.IsMatch(工文, Reボカスカ指手行) || Regex.IsMatch(工文, Re柿木指手行)) {
                    // A move line that also contains まで, 以下 or 詰み ends a solution.
                    if (Regex.IsMatch(工文, Reまで行) || Regex.IsMatch(工文, @"以下") || Regex.IsMatch(工文, @"詰み")) {
                        文類 = Enm文類.手了;
                    } else {
                        if (Regex.IsMatch(工文, Re柿木指手行)) {
                            工文 = Regex.Replace(工文, @"^\d+\s+", "");
                        }
                        // A move line whose captured face starts with a digit, or one with "n手目:",
                        // is treated as 其他.
                        if (Regex.IsMatch(Regex.Match(工文, Re指手行).Groups[1].Value, @"^\d")) {
                            文類 = Enm文類.其他;
                        } else if (Regex.IsMatch(工文, @"\d+手目:")) {
                            文類 = Enm文類.其他;
                        } else {
                            文類 = Enm文類.手順;
                        }
                    }
                } else if (Regex.IsMatch(工文, @"^(?:まで|迄)(?:\s*(?:\d+|\d{1,3},\d{3})(?:\+1)?手)?")) {
                    文類 = Enm文類.手了;
                } else if (Regex.IsMatch(工文, @"以下") && Regex.IsMatch(工文, @"^(?:余詰|変化)：") == false) {
                    文類 = Enm文類.手了;
                } else if (Regex.IsMatch(工文, Re盤面行)) {
                    文類 = Enm文類.盤面;
                } else if (Regex.IsMatch(工文, Re筋字行)) {
                    文類 = Enm文類.筋字;
                } else if (Regex.IsMatch(工文, Re横枠行)) {
                    文類 = Enm文類.横枠;
                } else if (Regex.IsMatch(工文, Re持駒行)) {
                    文類 = Enm文類.持駒;
                } else if (Regex.IsMatch(工文, Reオプション行)) {
                    文類 = Enm文類.オプ;
                } else if (Regex.IsMatch(工文, Re駒定義行)) {
                    文類 = Enm文類.定義;
                } else if (Regex.IsMatch(工文, ReFmo開始行) && 工文[0] != '#') {
                    文類 = Enm文類.開始;
                } else if (Regex.IsMatch(工文, Reルール) && Regex.IsMatch(工文, @"^(?:分類|種別)：")) {
                    文類 = Enm文類.ル条;
                } else if (Regex.IsMatch(工文, ReAfl条件)) {
                    文類 = Enm文類.Ａ条;
                } else if (Regex.IsMatch(工文, Re柿木開始行)) {
                    文類 = Enm文類.開始;
                } else if (工文 == "（ルール不明）") {
                    文類 = Enm文類.ル条;
                } else {
                    文類 = Enm文類.其他;
                }
            }
            /// <summary>
            /// A start line that sits between a line starting 待避ファイル and a line starting 再開 is
            /// relabeled 再開, so the solution reader uses it as a title instead of ending the
            /// problem. The loop bounds keep both neighbors inside the list.
            /// </summary>
            public static void 中断再開対応(List<Cls作業文書> a文書) {
                for (int i = 1; i < a文書.Count; i++) {
                    if (a文書[i].文類 == Enm文類.開始
                        && i < a文書.Count - 1
                        && a文書[i + 1].工文.StartsWith("再開")
                        && a文書[i - 1].工文.StartsWith("待避ファイル")) {

                        a文書[i].文類 = Enm文類.再開;
                    }
                }
            }
        }
    }
}
