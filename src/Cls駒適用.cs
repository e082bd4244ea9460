/*
 * Builds the set of piece variants a board square can hold, keyed by board piece code, and
 * precomputes for each sided variant where it can move from and to on every square. Each factory
 * method first creates all Cls駒適用 objects from a piece base dictionary: fixed non-piece cells,
 * then a neutral, a 攻 and a 受 variant per piece, or fewer for the king pieces, each with a side
 * marker in its board text. Only after every object exists are those with a 攻 or 受 bit passed to
 * 移動表生成. That method fills 跳元表 and 跳先表 with one list per square per 跳能, using the two walk
 * helpers. The constructor reverses the jumps of 受 variants before any table is built, so the
 * tables follow the direction that side actually moves.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace FmView3
{
    #region class  Cls駒適用 =====================================================================

    /// <summary>
    /// 動作中の駒の情報を持つオブジェクトのクラス
    /// </summary>
    class Cls駒適用
    {
        #region プロパティ ------------------------------------------------------
        /// <summary>駒ID（基礎ＩＤ）（read only)</summary>
        public Enm駒ID 駒ID { get; }

        /// <summary>駒CD（read only)</summary>
        public Enm駒CD 駒CD { get; }

        /// <summary>盤駒CD（read only)</summary>
        public Enm駒CD 盤駒CD { get; }

        /// <summary>盤成CD（read only)</summary>
        public Enm駒CD 盤成CD { get; }

        /// <summary>駒面</summary>
        public string 駒面 { get; }

        /// <summary>盤駒面</summary>
        public string 盤駒面 { get; }

        /// <summary>駒属性</summary>
        public Enm駒属性 駒属性 { get; set; }

        /// <summary>跳元探索で使う移動範囲</summary>
        public Dictionary<int, List<List<Cls跳績>>> 跳元表 { get; private set; }

        /// <summary>跳先探索で使う移動範囲</summary>
        public Dictionary<int, List<List<Cls跳績>>> 跳先表 { get; private set; }

        /// <summary>駒基礎クラスのオブジェクト</summary>
        Cls駒基礎 駒基礎 { get; }
        #endregion プロパティ

        #region 構築・破棄 ------------------------------------------------------
        /// <summary>
        /// 駒適用オブジェクトのコンストラクタ
        /// </summary>
        Cls駒適用(Cls駒基礎 a駒基礎, Enm駒CD a駒CD, Enm駒属性 a追加駒属性, Enm駒CD a盤駒CD, Enm駒CD a盤成CD
            , string a駒面, string a盤駒面)
        {
            // Builds this object's own Cls駒基礎 from the argument, so the 跳能反転 call at the end of
            // the constructor acts on this new instance and not on the object held in the caller's
            // dictionary, from which the other variants of the same piece are also built.
            駒基礎 = new Cls駒基礎(a駒基礎);
            駒ID = 駒基礎.駒ID;

            // 駒CD is shared by all variants of one piece, while 盤駒CD tells the sides apart; for
            // example, the three 歩 variants all have 駒CD 歩 but 盤駒CD 歩, 攻歩 and 受歩.
            駒CD = a駒CD;

            // Every factory uses 盤駒CD as the dictionary key, so it must be unique across the whole
            // set; 盤成CD names the board code this variant turns into, or 未 when it has none.
            盤駒CD = a盤駒CD;
            盤成CD = a盤成CD;

            // 駒面 is the plain face; 盤駒面 is the board text, usually the face with a side marker in
            // front, such as " " for 攻 and "v" for 受 in the basic set.
            駒面 = a駒面;
            盤駒面 = a盤駒面;

            // 駒属性の和は、どちらの駒属性も持たないときに、未属性となる。
            駒属性 = 駒基礎.駒属性  | a追加駒属性;


            // Both tables start empty and only 移動表生成 fills them, so a variant never passed to it
            // keeps empty tables.
            跳元表 = new Dictionary<int, List<List<Cls跳績>>>();
            跳先表 = new Dictionary<int, List<List<Cls跳績>>>();

            // The test reads the combined attribute, so a 受 bit from either source triggers the
            // reversal; it has to happen here, before the factories call 移動表生成, or 受 tables would
            // be built from unreversed jumps.
            if (駒属性.HasFlag(Enm駒属性.受))
            {
                駒基礎.跳能反転();
            }
        }

        /// <summary>
        /// 基本駒の駒適用辞書を生成する
        /// </summary>
        /// <param name="a作品">作品</param>
        public static Dictionary<Enm駒CD, Cls駒適用> 基本駒辞書生成(Cls作品 a作品)
        {
            // Variants are gathered in a list first, so that table building and dictionary
            // creation each run once over the complete set.
            List<Cls駒適用> w駒適用List = new List<Cls駒適用>();

            // 空、岩、HP、YP、RAの追加
            Cls駒基礎 w駒 = a作品.駒基礎辞書[Enm駒ID.空];
            // The empty square's board text is " ・"; this cell and the five fixed cells below are
            // added with 未 as the extra attribute and 未 as promotion target.
            w駒適用List.Add(new Cls駒適用(w駒, Enm駒CD.空, Enm駒属性.未, Enm駒CD.空, Enm駒CD.未,  w駒.駒面,  " ・"));

            w駒 = a作品.駒基礎辞書[Enm駒ID.岩];
            w駒適用List.Add(new Cls駒適用(w駒, Enm駒CD.岩, Enm駒属性.未, Enm駒CD.岩, Enm駒CD.未,  w駒.駒面,  " " + w駒.駒面));

            w駒 = a作品.駒基礎辞書[Enm駒ID.穽];
            w駒適用List.Add(new Cls駒適用(w駒, Enm駒CD.穽, Enm駒属性.未, Enm駒CD.穽, Enm駒CD.未,  w駒.駒面,  " " + w駒.駒面));

            w駒 = a作品.駒基礎辞書[Enm駒ID.HP];
            w駒適用List.Add(new Cls駒適用(w駒, Enm駒CD.HP, Enm駒属性.未, Enm駒CD.HP, Enm駒CD.未,  w駒.駒面,  " " + w駒.駒面));

            w駒 = a作品.駒基礎辞書[Enm駒ID.YP];
            w駒適用List.Add(new Cls駒適用(w駒, Enm駒CD.YP, Enm駒属性.未, Enm駒CD.YP, Enm駒CD.未,  w駒.駒面,  " " + w駒.駒面));

            w駒 = a作品.駒基礎辞書[Enm駒ID.RA];
            w駒適用List.Add(new Cls駒適用(w駒, Enm駒CD.RA, Enm駒属性.未, Enm駒CD.RA, Enm駒CD.未,  w駒.駒面,  " " + w駒.駒面));


            // A piece is included only when its base has the 駒 flag. It then gets three variants:
            // neutral with the bare face, 攻 with a " " prefix and 受 with a "v" prefix. Each side's
            // 盤成CD points to the promoted code of the same side, e.g. 攻歩 promotes to 攻と.
            w駒 = a作品.駒基礎辞書[Enm駒ID.歩];
            if (w駒.駒属性.HasFlag(Enm駒属性.駒))
            {
                w駒適用List.Add(new Cls駒適用(w駒, Enm駒CD.歩, Enm駒属性.未, Enm駒CD.歩, Enm駒CD.と,  w駒.駒面,  w駒.駒面));
                w駒適用List.Add(new Cls駒適用(w駒, Enm駒CD.歩, Enm駒属性.攻, Enm駒CD.攻歩, Enm駒CD.攻と,  w駒.駒面,  " " + w駒.駒面));
                w駒適用List.Add(new Cls駒適用(w駒, Enm駒CD.歩, Enm駒属性.受, Enm駒CD.受歩, Enm駒CD.受と,  w駒.駒面,  "v" + w駒.駒面));
            }

            // This guard reads w駒, which still holds the 歩 base, so the と variants are added
            // exactly when 歩 is included; promoted variants get 未 as their own 盤成CD.
            Cls駒基礎 w個と = a作品.駒基礎辞書[Enm駒ID.と];
            if (w駒.駒属性.HasFlag(Enm駒属性.駒))
            {
                w駒適用List.Add(new Cls駒適用(w個と, Enm駒CD.と, Enm駒属性.未, Enm駒CD.と, Enm駒CD.未,  w個と.駒面,  w個と.駒面));
                w駒適用List.Add(new Cls駒適用(w個と, Enm駒CD.と, Enm駒属性.攻, Enm駒CD.攻と, Enm駒CD.未,  w個と.駒面,  " " + w個と.駒面));
                w駒適用List.Add(new Cls駒適用(w個と, Enm駒CD.と, Enm駒属性.受, Enm駒CD.受と, Enm駒CD.未,  w個と.駒面,  "v" + w個と.駒面));
            }


            w駒 = a作品.駒基礎辞書[Enm駒ID.香];
            if (w駒.駒属性.HasFlag(Enm駒属性.駒))
            {
                w駒適用List.Add(new Cls駒適用(w駒, Enm駒CD.香, Enm駒属性.未, Enm駒CD.香, Enm駒CD.杏,   w駒.駒面,  w駒.駒面));
                w駒適用List.Add(new Cls駒適用(w駒, Enm駒CD.香, Enm駒属性.攻, Enm駒CD.攻香, Enm駒CD.攻杏,  w駒.駒面,  " " + w駒.駒面));
                w駒適用List.Add(new Cls駒適用(w駒, Enm駒CD.香, Enm駒属性.受, Enm駒CD.受香, Enm駒CD.受杏,  w駒.駒面,  "v" + w駒.駒面));
            }

            // As with と, the 杏 block is guarded by w駒, here the 香 base; the same holds for 圭, 全, 馬
            // and 龍 with their unpromoted pieces.
            Cls駒基礎 w個杏 = a作品.駒基礎辞書[Enm駒ID.杏];
            if (w駒.駒属性.HasFlag(Enm駒属性.駒))
            {
                w駒適用List.Add(new Cls駒適用(w個杏, Enm駒CD.杏, Enm駒属性.未, Enm駒CD.杏, Enm駒CD.未,  w個杏.駒面,  w個杏.駒面));
                w駒適用List.Add(new Cls駒適用(w個杏, Enm駒CD.杏, Enm駒属性.攻, Enm駒CD.攻杏, Enm駒CD.未,  w個杏.駒面,  " " + w個杏.駒面));
                w駒適用List.Add(new Cls駒適用(w個杏, Enm駒CD.杏, Enm駒属性.受, Enm駒CD.受杏, Enm駒CD.未,  w個杏.駒面,  "v" + w個杏.駒面));
            }


            w駒 = a作品.駒基礎辞書[Enm駒ID.桂];
            if (w駒.駒属性.HasFlag(Enm駒属性.駒))
            {
                w駒適用List.Add(new Cls駒適用(w駒, Enm駒CD.桂, Enm駒属性.未, Enm駒CD.桂, Enm駒CD.圭,   w駒.駒面,  w駒.駒面));
                w駒適用List.Add(new Cls駒適用(w駒, Enm駒CD.桂, Enm駒属性.攻, Enm駒CD.攻桂, Enm駒CD.攻圭,  w駒.駒面,  " " + w駒.駒面));
                w駒適用List.Add(new Cls駒適用(w駒, Enm駒CD.桂, Enm駒属性.受, Enm駒CD.受桂, Enm駒CD.受圭,  w駒.駒面,  "v" + w駒.駒面));
            }

            Cls駒基礎 w個圭 = a作品.駒基礎辞書[Enm駒ID.圭];
            if (w駒.駒属性.HasFlag(Enm駒属性.駒))
            {
                w駒適用List.Add(new Cls駒適用(w個圭, Enm駒CD.圭, Enm駒属性.未, Enm駒CD.圭, Enm駒CD.未,  w個圭.駒面,  w個圭.駒面));
                w駒適用List.Add(new Cls駒適用(w個圭, Enm駒CD.圭, Enm駒属性.攻, Enm駒CD.攻圭, Enm駒CD.未,  w個圭.駒面,  " " + w個圭.駒面));
                w駒適用List.Add(new Cls駒適用(w個圭, Enm駒CD.圭, Enm駒属性.受, Enm駒CD.受圭, Enm駒CD.未,  w個圭.駒面,  "v" + w個圭.駒面));
            }


            w駒 = a作品.駒基礎辞書[Enm駒ID.銀];
            if (w駒.駒属性.HasFlag(Enm駒属性.駒))
            {
                w駒適用List.Add(new Cls駒適用(w駒, Enm駒CD.銀, Enm駒属性.未, Enm駒CD.銀, Enm駒CD.全,   w駒.駒面,  w駒.駒面));
                w駒適用List.Add(new Cls駒適用(w駒, Enm駒CD.銀, Enm駒属性.攻, Enm駒CD.攻銀, Enm駒CD.攻全,  w駒.駒面,  " " + w駒.駒面));
                w駒適用List.Add(new Cls駒適用(w駒, Enm駒CD.銀, Enm駒属性.受, Enm駒CD.受銀, Enm駒CD.受全,  w駒.駒面,  "v" + w駒.駒面));
            }

            Cls駒基礎 w個全 = a作品.駒基礎辞書[Enm駒ID.全];
            if (w駒.駒属性.HasFlag(Enm駒属性.駒))
            {
                w駒適用List.Add(new Cls駒適用(w個全, Enm駒CD.全, Enm駒属性.未, Enm駒CD.全, Enm駒CD.未,  w個全.駒面,  w個全.駒面));
                w駒適用List.Add(new Cls駒適用(w個全, Enm駒CD.全, Enm駒属性.攻, Enm駒CD.攻全, Enm駒CD.未,  w個全.駒面,  " " + w個全.駒面));
                w駒適用List.Add(new Cls駒適用(w個全, Enm駒CD.全, Enm駒属性.受, Enm駒CD.受全, Enm駒CD.未,  w個全.駒面,  "v" + w個全.駒面));
            }


            w駒 = a作品.駒基礎辞書[Enm駒ID.金];
            if (w駒.駒属性.HasFlag(Enm駒属性.駒))
            {
                w駒適用List.Add(new Cls駒適用(w駒, Enm駒CD.金, Enm駒属性.未, Enm駒CD.金, Enm駒CD.未, w駒.駒面,  w駒.駒面));
                w駒適用List.Add(new Cls駒適用(w駒, Enm駒CD.金, Enm駒属性.攻, Enm駒CD.攻金, Enm駒CD.未, w駒.駒面,  " " + w駒.駒面));
                w駒適用List.Add(new Cls駒適用(w駒, Enm駒CD.金, Enm駒属性.受, Enm駒CD.受金, Enm駒CD.未, w駒.駒面,  "v" + w駒.駒面));
            }


            w駒 = a作品.駒基礎辞書[Enm駒ID.角];
            if (w駒.駒属性.HasFlag(Enm駒属性.駒))
            {
                w駒適用List.Add(new Cls駒適用(w駒, Enm駒CD.角, Enm駒属性.未, Enm駒CD.角, Enm駒CD.馬,   w駒.駒面,  w駒.駒面));
                w駒適用List.Add(new Cls駒適用(w駒, Enm駒CD.角, Enm駒属性.攻, Enm駒CD.攻角, Enm駒CD.攻馬,  w駒.駒面,  " " + w駒.駒面));
                w駒適用List.Add(new Cls駒適用(w駒, Enm駒CD.角, Enm駒属性.受, Enm駒CD.受角, Enm駒CD.受馬,  w駒.駒面,  "v" + w駒.駒面));
            }

            Cls駒基礎 w個馬 = a作品.駒基礎辞書[Enm駒ID.馬];
            if (w駒.駒属性.HasFlag(Enm駒属性.駒))
            {
                w駒適用List.Add(new Cls駒適用(w個馬, Enm駒CD.馬, Enm駒属性.未, Enm駒CD.馬, Enm駒CD.未, w個馬.駒面,  w個馬.駒面));
                w駒適用List.Add(new Cls駒適用(w個馬, Enm駒CD.馬, Enm駒属性.攻, Enm駒CD.攻馬, Enm駒CD.未, w個馬.駒面,  " " + w個馬.駒面));
                w駒適用List.Add(new Cls駒適用(w個馬, Enm駒CD.馬, Enm駒属性.受, Enm駒CD.受馬, Enm駒CD.未, w個馬.駒面,  "v" + w個馬.駒面));
            }


            w駒 = a作品.駒基礎辞書[Enm駒ID.飛];
            if (w駒.駒属性.HasFlag(Enm駒属性.駒))
            {
                w駒適用List.Add(new Cls駒適用(w駒, Enm駒CD.飛, Enm駒属性.未, Enm駒CD.飛, Enm駒CD.龍,   w駒.駒面,  w駒.駒面));
                w駒適用List.Add(new Cls駒適用(w駒, Enm駒CD.飛, Enm駒属性.攻, Enm駒CD.攻飛, Enm駒CD.攻龍,  w駒.駒面,  " " + w駒.駒面));
                w駒適用List.Add(new Cls駒適用(w駒, Enm駒CD.飛, Enm駒属性.受, Enm駒CD.受飛 , Enm駒CD.受龍,  w駒.駒面,  "v" + w駒.駒面));
            }

            Cls駒基礎 w個龍 = a作品.駒基礎辞書[Enm駒ID.龍];
            if (w駒.駒属性.HasFlag(Enm駒属性.駒))
            {
                w駒適用List.Add(new Cls駒適用(w個龍, Enm駒CD.龍, Enm駒属性.未, Enm駒CD.龍, Enm駒CD.未, w個龍.駒面,  w個龍.駒面));
                w駒適用List.Add(new Cls駒適用(w個龍, Enm駒CD.龍, Enm駒属性.攻, Enm駒CD.攻龍, Enm駒CD.未, w個龍.駒面,  " " + w個龍.駒面));
                w駒適用List.Add(new Cls駒適用(w個龍, Enm駒CD.龍, Enm駒属性.受, Enm駒CD.受龍, Enm駒CD.未,  w個龍.駒面,  "v" + w個龍.駒面));
            }


            // 王 gets only neutral and 攻 variants, with a "_" marker, and 玉 below only neutral and
            // 受, with "~", so this set contains no 受王 or 攻玉 key.
            w駒 = a作品.駒基礎辞書[Enm駒ID.王];
            if (w駒.駒属性.HasFlag(Enm駒属性.駒))
            {
                w駒適用List.Add(new Cls駒適用(w駒, Enm駒CD.王, Enm駒属性.未, Enm駒CD.王, Enm駒CD.未,  w駒.駒面,  w駒.駒面));
                w駒適用List.Add(new Cls駒適用(w駒, Enm駒CD.王, Enm駒属性.攻, Enm駒CD.攻王, Enm駒CD.未,  w駒.駒面,  "_" + w駒.駒面));
            }


            w駒 = a作品.駒基礎辞書[Enm駒ID.玉];
            if (w駒.駒属性.HasFlag(Enm駒属性.駒))
            {
                w駒適用List.Add(new Cls駒適用(w駒, Enm駒CD.玉, Enm駒属性.未, Enm駒CD.玉, Enm駒CD.未, w駒.駒面,  w駒.駒面));
                w駒適用List.Add(new Cls駒適用(w駒, Enm駒CD.玉, Enm駒属性.受, Enm駒CD.受玉, Enm駒CD.未,  w駒.駒面,  "~" + w駒.駒面));
            }

            // Tables are built only for entries whose combined attribute has a 攻 or 受 bit; neutral
            // variants keep empty tables unless their base piece already carries one of those
            // bits.
            foreach (Cls駒適用 w in w駒適用List.Where(x => (x.駒属性 & Enm駒属性.攻_受) != 0))
            {
                w.移動表生成(a作品.盤筋数, a作品.盤段数);
            }

            // ToDictionary throws ArgumentException if two entries share a 盤駒CD, so every 盤駒CD
            // used above has to be distinct.
            return w駒適用List.ToDictionary(x => x.盤駒CD);
        }

        /// <summary>
        /// Appends variants for every base piece whose 駒ID is above ヨ to an existing dictionary.
        /// Their codes are counted upward from F1 and P1, with matching 攻 and 受 ranges, and tables
        /// are built for the given board size.
        /// </summary>
        public static void 駒適用辞書拡張(Dictionary<Enm駒CD, Cls駒適用> a駒適用辞書, Dictionary<Enm駒ID, Cls駒基礎> a駒基礎辞書, int a筋数, int a段数)
        {
            List<Cls駒適用> w駒適用List = new List<Cls駒適用>();

            // Six cursors move together: F codes are for pieces that promote or have no pairing, P
            // codes for 生 pieces, and the 攻 and 受 cursors track the same offset. Example: a 成
            // piece takes F1 with target P1 and the cursors advance to F2/P2. A following 生 piece
            // steps back to P1, takes it and advances again. The next plain piece takes F2, and P2
            // stays unused.
            Enm駒CD wF1 = Enm駒CD.F1;
            Enm駒CD wP1 = Enm駒CD.P1;

            Enm駒CD w攻F1 = Enm駒CD.攻F1;
            Enm駒CD w攻P1 = Enm駒CD.攻P1;

            Enm駒CD w受F1 = Enm駒CD.受F1;
            Enm駒CD w受P1 = Enm駒CD.受P1;

            // The order in which Values yields the pieces decides which codes each one receives; a
            // 生 piece always receives the P code of the piece visited just before it.
            foreach (Cls駒基礎 w駒基礎 in a駒基礎辞書.Values.Where(x => x.駒ID > Enm駒ID.ヨ))
            {
                // Pieces with the 王 flag use "_" and "~" as side markers. With the 中 flag they
                // show 駒面3 instead, while other pieces with 中 show the bare face.
                if (w駒基礎.駒属性.HasFlag(Enm駒属性.王))
                {
                    if (w駒基礎.駒属性.HasFlag(Enm駒属性.成))
                    {
                        // The neutral variant of every piece added by this method has an empty
                        // board text.
                        w駒適用List.Add(new Cls駒適用(w駒基礎, wF1, Enm駒属性.未, wF1, wP1, w駒基礎.駒面, ""));
                        if (w駒基礎.駒属性.HasFlag(Enm駒属性.中))
                        {
                            w駒適用List.Add(new Cls駒適用(w駒基礎, wF1, Enm駒属性.攻, w攻F1, w攻P1, w駒基礎.駒面, w駒基礎.駒面3));
                            w駒適用List.Add(new Cls駒適用(w駒基礎, wF1, Enm駒属性.受, w受F1, w受P1, w駒基礎.駒面, w駒基礎.駒面3));
                        }
                        else
                        {
                            w駒適用List.Add(new Cls駒適用(w駒基礎, wF1, Enm駒属性.攻, w攻F1, w攻P1, w駒基礎.駒面, "_" + w駒基礎.駒面));
                            w駒適用List.Add(new Cls駒適用(w駒基礎, wF1, Enm駒属性.受, w受F1, w受P1, w駒基礎.駒面, "~" + w駒基礎.駒面));
                        }
                    }
                    else if (w駒基礎.駒属性.HasFlag(Enm駒属性.生))
                    {
                        // Stepping all cursors back makes this piece reuse the offset of the
                        // previous iteration, so it takes the P code paired with the F code given
                        // just before; the increments at the end of the loop undo the step.
                        wF1--;
                        wP1--;

                        w攻F1--;
                        w攻P1--;

                        w受F1--;
                        w受P1--;

                        w駒適用List.Add(new Cls駒適用(w駒基礎, wP1, Enm駒属性.未, wP1, Enm駒CD.未, w駒基礎.駒面, ""));
                        if (w駒基礎.駒属性.HasFlag(Enm駒属性.中))
                        {
                            w駒適用List.Add(new Cls駒適用(w駒基礎, wP1, Enm駒属性.攻, w攻P1, Enm駒CD.未, w駒基礎.駒面, w駒基礎.駒面3));
                            w駒適用List.Add(new Cls駒適用(w駒基礎, wP1, Enm駒属性.受, w受P1, Enm駒CD.未, w駒基礎.駒面, w駒基礎.駒面3));
                        }
                        else
                        {
                            w駒適用List.Add(new Cls駒適用(w駒基礎, wP1, Enm駒属性.攻, w攻P1, Enm駒CD.未, w駒基礎.駒面, "_" + w駒基礎.駒面));
                            w駒適用List.Add(new Cls駒適用(w駒基礎, wP1, Enm駒属性.受, w受P1, Enm駒CD.未, w駒基礎.駒面, "~" + w駒基礎.駒面));
                        }
                    }
                    else
                    {
                        // A 王 piece with neither 成 nor 生 takes an F code with no promotion target,
                        // and the P code at the same offset is left unused.
                        w駒適用List.Add(new Cls駒適用(w駒基礎, wF1, Enm駒属性.未, wF1, Enm駒CD.未, w駒基礎.駒面, ""));
                        if (w駒基礎.駒属性.HasFlag(Enm駒属性.中))
                        {
                            w駒適用List.Add(new Cls駒適用(w駒基礎, wF1, Enm駒属性.攻, w攻F1, Enm駒CD.未, w駒基礎.駒面, w駒基礎.駒面3));
                            w駒適用List.Add(new Cls駒適用(w駒基礎, wF1, Enm駒属性.受, w受F1, Enm駒CD.未, w駒基礎.駒面, w駒基礎.駒面3));
                        }
                        else
                        {
                            w駒適用List.Add(new Cls駒適用(w駒基礎, wF1, Enm駒属性.攻, w攻F1, Enm駒CD.未, w駒基礎.駒面, "_" + w駒基礎.駒面));
                            w駒適用List.Add(new Cls駒適用(w駒基礎, wF1, Enm駒属性.受, w受F1, Enm駒CD.未, w駒基礎.駒面, "~" + w駒基礎.駒面));
                        }
                    }
                }
                else if (w駒基礎.駒属性.HasFlag(Enm駒属性.成))
                {
                    // For a non-王 piece that promotes, each side's 盤成CD points to the P code at
                    // the same offset and side, e.g. 攻F1 to 攻P1.
                    w駒適用List.Add(new Cls駒適用(w駒基礎, wF1, Enm駒属性.未, wF1, wP1, w駒基礎.駒面, ""));
                    if (w駒基礎.駒属性.HasFlag(Enm駒属性.中))
                    {
                        w駒適用List.Add(new Cls駒適用(w駒基礎, wF1, Enm駒属性.攻, w攻F1, w攻P1, w駒基礎.駒面, w駒基礎.駒面));
                        w駒適用List.Add(new Cls駒適用(w駒基礎, wF1, Enm駒属性.受, w受F1, w受P1, w駒基礎.駒面, w駒基礎.駒面));
                    }
                    else
                    {
                        w駒適用List.Add(new Cls駒適用(w駒基礎, wF1, Enm駒属性.攻, w攻F1, w攻P1, w駒基礎.駒面, " " + w駒基礎.駒面));
                        w駒適用List.Add(new Cls駒適用(w駒基礎, wF1, Enm駒属性.受, w受F1, w受P1, w駒基礎.駒面, "v" + w駒基礎.駒面));
                    }
                }
                else if (w駒基礎.駒属性.HasFlag(Enm駒属性.生))
                {
                    wF1--;
                    wP1--;

                    w攻F1--;
                    w攻P1--;

                    w受F1--;
                    w受P1--;

                    // A 生 piece gets 未 as promotion target: its code is the one the preceding 成
                    // piece turns into.
                    w駒適用List.Add(new Cls駒適用(w駒基礎, wP1, Enm駒属性.未, wP1, Enm駒CD.未, w駒基礎.駒面, ""));
                    if (w駒基礎.駒属性.HasFlag(Enm駒属性.中))
                    {
                        w駒適用List.Add(new Cls駒適用(w駒基礎, wP1, Enm駒属性.攻, w攻P1, Enm駒CD.未, w駒基礎.駒面, w駒基礎.駒面));
                        w駒適用List.Add(new Cls駒適用(w駒基礎, wP1, Enm駒属性.受, w受P1, Enm駒CD.未, w駒基礎.駒面, w駒基礎.駒面));
                    }
                    else
                    {
                        w駒適用List.Add(new Cls駒適用(w駒基礎, wP1, Enm駒属性.攻, w攻P1, Enm駒CD.未, w駒基礎.駒面, " " + w駒基礎.駒面));
                        w駒適用List.Add(new Cls駒適用(w駒基礎, wP1, Enm駒属性.受, w受P1, Enm駒CD.未, w駒基礎.駒面, "v" + w駒基礎.駒面));
                    }
                }
                else
                {
                    // A piece with neither flag takes an F code with no promotion target.
                    w駒適用List.Add(new Cls駒適用(w駒基礎, wF1, Enm駒属性.未, wF1, Enm駒CD.未, w駒基礎.駒面, ""));
                    if (w駒基礎.駒属性.HasFlag(Enm駒属性.中))
                    {
                        w駒適用List.Add(new Cls駒適用(w駒基礎, wF1, Enm駒属性.攻, w攻F1, Enm駒CD.未, w駒基礎.駒面, w駒基礎.駒面));
                        w駒適用List.Add(new Cls駒適用(w駒基礎, wF1, Enm駒属性.受, w受F1, Enm駒CD.未, w駒基礎.駒面, w駒基礎.駒面));
                    }
                    else
                    {
                        w駒適用List.Add(new Cls駒適用(w駒基礎, wF1, Enm駒属性.攻, w攻F1, Enm駒CD.未, w駒基礎.駒面, " " + w駒基礎.駒面));
                        w駒適用List.Add(new Cls駒適用(w駒基礎, wF1, Enm駒属性.受, w受F1, Enm駒CD.未, w駒基礎.駒面, "v" + w駒基礎.駒面));
                    }
                }
                // Every iteration advances all six cursors by one, including after a 生 piece,
                // whose earlier decrement this cancels.
                wF1++;
                wP1++;

                w攻F1++;
                w攻P1++;

                w受F1++;
                w受P1++;
            }

            // 移動表生成はリストで作業後、駒適用辞書に追加
            foreach (Cls駒適用 w in w駒適用List.Where(x => (x.駒属性 & Enm駒属性.攻_受) != 0))
            {
                w.移動表生成(a筋数, a段数);
            }

            foreach (Cls駒適用 w in w駒適用List)
            {
                // Dictionary.Add throws ArgumentException when a generated 盤駒CD is already a key,
                // for example when the method is called twice on the same dictionary.
                a駒適用辞書.Add(w.盤駒CD, w);
            }
        }

        /// <summary>京都将棋の駒適用辞書を生成する</summary>
        /// <param name="a駒基礎">駒基礎辞書</param>
        /// <returns>駒適用辞書</returns>
        public static Dictionary<Enm駒CD, Cls駒適用> 京都将棋駒辞書生成(Dictionary<Enm駒ID, Cls駒基礎> a駒基礎, int a筋数, int a段数)
        {
            // All pieces here are added without checking the 駒 flag, and each sided variant's
            // table is built for the given board size.
            List<Cls駒適用> w駒適用List = new List<Cls駒適用>();

            Cls駒基礎 w駒 = a駒基礎[Enm駒ID.空];
            w駒適用List.Add(new Cls駒適用(w駒, Enm駒CD.空, Enm駒属性.未, Enm駒CD.空, Enm駒CD.未,  w駒.駒面,  " ・"));

            w駒 = a駒基礎[Enm駒ID.岩];
            w駒適用List.Add(new Cls駒適用(w駒, Enm駒CD.岩, Enm駒属性.未, Enm駒CD.岩, Enm駒CD.未,  w駒.駒面,  " " + w駒.駒面));

            w駒 = a駒基礎[Enm駒ID.穽];
            w駒適用List.Add(new Cls駒適用(w駒, Enm駒CD.穽, Enm駒属性.未, Enm駒CD.穽, Enm駒CD.未, w駒.駒面,  " " + w駒.駒面));

            w駒 = a駒基礎[Enm駒ID.HP];
            w駒適用List.Add(new Cls駒適用(w駒, Enm駒CD.HP, Enm駒属性.未, Enm駒CD.HP, Enm駒CD.未, w駒.駒面,  " " + w駒.駒面));

            w駒 = a駒基礎[Enm駒ID.YP];
            w駒適用List.Add(new Cls駒適用(w駒, Enm駒CD.YP, Enm駒属性.未, Enm駒CD.YP, Enm駒CD.未,  w駒.駒面,  " " + w駒.駒面));

            w駒 = a駒基礎[Enm駒ID.RA];
            w駒適用List.Add(new Cls駒適用(w駒, Enm駒CD.RA, Enm駒属性.未, Enm駒CD.RA, Enm駒CD.未,  w駒.駒面,  " " + w駒.駒面));

            // Pieces are paired both ways: 香 and と, 銀 and 角, 金 and 桂, 飛 and 歩 each name the other
            // as 盤成CD, side by side, so a change in either direction finds a key.
            w駒 = a駒基礎[Enm駒ID.K香];
            w駒適用List.Add(new Cls駒適用(w駒, Enm駒CD.香, Enm駒属性.未, Enm駒CD.香, Enm駒CD.と,  w駒.駒面,  w駒.駒面));
            w駒適用List.Add(new Cls駒適用(w駒, Enm駒CD.香, Enm駒属性.攻, Enm駒CD.攻香, Enm駒CD.攻と,  w駒.駒面,  " " + w駒.駒面));
            w駒適用List.Add(new Cls駒適用(w駒, Enm駒CD.香, Enm駒属性.受, Enm駒CD.受香, Enm駒CD.受と,  w駒.駒面,  "v" + w駒.駒面));

            w駒 = a駒基礎[Enm駒ID.Kと];
            w駒適用List.Add(new Cls駒適用(w駒, Enm駒CD.と, Enm駒属性.未, Enm駒CD.と, Enm駒CD.香,  w駒.駒面,  w駒.駒面));
            w駒適用List.Add(new Cls駒適用(w駒, Enm駒CD.と, Enm駒属性.攻, Enm駒CD.攻と, Enm駒CD.攻香,  w駒.駒面,  " " + w駒.駒面));
            w駒適用List.Add(new Cls駒適用(w駒, Enm駒CD.と, Enm駒属性.受, Enm駒CD.受と, Enm駒CD.受香,  w駒.駒面,  "v" + w駒.駒面));

            w駒 = a駒基礎[Enm駒ID.K銀];
            w駒適用List.Add(new Cls駒適用(w駒, Enm駒CD.銀, Enm駒属性.未, Enm駒CD.銀, Enm駒CD.角,  w駒.駒面,  w駒.駒面));
            w駒適用List.Add(new Cls駒適用(w駒, Enm駒CD.銀, Enm駒属性.攻, Enm駒CD.攻銀, Enm駒CD.攻角,  w駒.駒面,  " " + w駒.駒面));
            w駒適用List.Add(new Cls駒適用(w駒, Enm駒CD.銀, Enm駒属性.受, Enm駒CD.受銀, Enm駒CD.受角,  w駒.駒面,  "v" + w駒.駒面));

            w駒 = a駒基礎[Enm駒ID.K角];
            w駒適用List.Add(new Cls駒適用(w駒, Enm駒CD.角, Enm駒属性.未, Enm駒CD.角, Enm駒CD.銀,  w駒.駒面,  w駒.駒面));
            w駒適用List.Add(new Cls駒適用(w駒, Enm駒CD.角, Enm駒属性.攻, Enm駒CD.攻角, Enm駒CD.攻銀,  w駒.駒面,  " " + w駒.駒面));
            w駒適用List.Add(new Cls駒適用(w駒, Enm駒CD.角, Enm駒属性.受, Enm駒CD.受角, Enm駒CD.受銀,  w駒.駒面,  "v" + w駒.駒面));

            w駒 = a駒基礎[Enm駒ID.K金];
            w駒適用List.Add(new Cls駒適用(w駒, Enm駒CD.金, Enm駒属性.未, Enm駒CD.金, Enm駒CD.桂,  w駒.駒面,  w駒.駒面));
            w駒適用List.Add(new Cls駒適用(w駒, Enm駒CD.金, Enm駒属性.攻, Enm駒CD.攻金, Enm駒CD.攻桂,  w駒.駒面,  " " + w駒.駒面));
            w駒適用List.Add(new Cls駒適用(w駒, Enm駒CD.金, Enm駒属性.受, Enm駒CD.受金, Enm駒CD.受桂,  w駒.駒面,  "v" + w駒.駒面));

            w駒 = a駒基礎[Enm駒ID.K桂];
            w駒適用List.Add(new Cls駒適用(w駒, Enm駒CD.桂, Enm駒属性.未, Enm駒CD.桂, Enm駒CD.金,  w駒.駒面,  w駒.駒面));
            w駒適用List.Add(new Cls駒適用(w駒, Enm駒CD.桂, Enm駒属性.攻, Enm駒CD.攻桂, Enm駒CD.攻金,  w駒.駒面,  " " + w駒.駒面));
            w駒適用List.Add(new Cls駒適用(w駒, Enm駒CD.桂, Enm駒属性.受, Enm駒CD.受桂, Enm駒CD.受金,  w駒.駒面,  "v" + w駒.駒面));

            w駒 = a駒基礎[Enm駒ID.K飛];
            w駒適用List.Add(new Cls駒適用(w駒, Enm駒CD.飛, Enm駒属性.未, Enm駒CD.飛, Enm駒CD.歩,  w駒.駒面,  w駒.駒面));
            w駒適用List.Add(new Cls駒適用(w駒, Enm駒CD.飛, Enm駒属性.攻, Enm駒CD.攻飛, Enm駒CD.攻歩,  w駒.駒面,  " " + w駒.駒面));
            w駒適用List.Add(new Cls駒適用(w駒, Enm駒CD.飛, Enm駒属性.受, Enm駒CD.受飛, Enm駒CD.受歩,  w駒.駒面,  "v" + w駒.駒面));

            w駒 = a駒基礎[Enm駒ID.K歩];
            w駒適用List.Add(new Cls駒適用(w駒, Enm駒CD.歩, Enm駒属性.未, Enm駒CD.歩, Enm駒CD.飛,  w駒.駒面,  w駒.駒面));
            w駒適用List.Add(new Cls駒適用(w駒, Enm駒CD.歩, Enm駒属性.攻, Enm駒CD.攻歩, Enm駒CD.攻飛,  w駒.駒面,  " " + w駒.駒面));
            w駒適用List.Add(new Cls駒適用(w駒, Enm駒CD.歩, Enm駒属性.受, Enm駒CD.受歩, Enm駒CD.受飛,  w駒.駒面,  "v" + w駒.駒面));

            // Here the 攻 variant of 王 uses " " and the 受 variant of 玉 uses "v", not the "_" and
            // "~" markers that 基本駒辞書生成 uses.
            w駒 = a駒基礎[Enm駒ID.王];
            w駒適用List.Add(new Cls駒適用(w駒, Enm駒CD.王, Enm駒属性.未, Enm駒CD.王, Enm駒CD.未,  w駒.駒面,  w駒.駒面));
            w駒適用List.Add(new Cls駒適用(w駒, Enm駒CD.王, Enm駒属性.攻, Enm駒CD.攻王, Enm駒CD.未,  w駒.駒面,  " " + w駒.駒面));

            w駒 = a駒基礎[Enm駒ID.玉];
            w駒適用List.Add(new Cls駒適用(w駒, Enm駒CD.玉, Enm駒属性.未, Enm駒CD.玉, Enm駒CD.未, w駒.駒面,  w駒.駒面));
            w駒適用List.Add(new Cls駒適用(w駒, Enm駒CD.玉, Enm駒属性.受, Enm駒CD.受玉, Enm駒CD.未, w駒.駒面,  "v" + w駒.駒面));

            foreach (Cls駒適用 w in w駒適用List.Where(x => (x.駒属性 & Enm駒属性.攻_受) != 0))
            {
                w.移動表生成(a筋数, a段数);
            }

            return w駒適用List.ToDictionary(x => x.盤駒CD);
        }

        /// <summary>
        /// 移動表を作る
        /// </summary>
        void 移動表生成(int a筋数, int a段数)
        {
            // Builds both tables for every square of an a筋数 by a段数 board; it must run after the
            // constructor has applied any 受 reversal.
            int w筋段;

            for (int j = 1; j <= a筋数; j++)
            {
                for (int i = 1; i <= a段数; i++)
                {
                    // The square key is 筋 times 10 plus 段, e.g. 筋 3 段 4 gives 34; both helpers
                    // encode every square they store the same way.
                    w筋段 = j * 10 + i;

                    List<List<Cls跳績>> w跳元list = new List<List<Cls跳績>>();
                    List<List<Cls跳績>> w跳先list = new List<List<Cls跳績>>();

                    // One list per 跳能 is appended in 跳能連 order, even when it is empty, so index k
                    // in either table stands for the k-th 跳能 on every square.
                    foreach (Cls跳能 w跳能 in this.駒基礎.跳能連)
                    {
                        w跳元list.Add(this.跳元表下請け(j, i, w跳能, a筋数, a段数));
                        w跳先list.Add(this.跳先表下請け(j, i, w跳能, a筋数, a段数));
                    }

                    // Dictionary.Add throws on an existing key, so a second call on the same
                    // object fails; each factory calls this once per object.
                    this.跳元表.Add(w筋段, w跳元list);
                    this.跳先表.Add(w筋段, w跳先list);
                }
            }
        }

        /// <summary>
        /// 移動元を探す
        /// </summary>
        /// <param name="a筋">移動先筋</param>
        /// <param name="a段">移動先段</param>
        List<Cls跳績> 跳元表下請け(int a筋, int a段, Cls跳能 a跳能, int a筋数, int a段数)
        {
            // Walks backwards from the destination square given by a筋 and a段. Each point is the
            // previous point minus jump times count, and every origin found is recorded with the
            // path that leads to the destination.
            List<Cls跳績> w跳元list = new List<Cls跳績>();

            int w移動先筋段 = a筋 * 10 + a段;

            int w筋, w段;
            int w次筋, w次段;
            int w参筋, w参段;

            // Without a third leg, a single-leg 跳能 steps back along its first leg only. A two-leg
            // one first steps back along the 次 leg to the joint, then along the first leg to the
            // origin.
            if (a跳能.参跳則 == Enm跳則.未)
            {
                if (a跳能.次跳則 == Enm跳則.未)
                {
                    // Example: destination 筋 5 段 5, jump 筋 0 段 -1, 限回 8, 段数 9. Counts 1 to 4 give
                    // origins 56 to 59; count 5 gives 段 10 and stops the loop.
                    for (int w = 1; w <= a跳能.限回; w++)
                    {
                        w筋 = a筋 - a跳能.筋跳 * w;
                        // Leaving the board on either axis ends only this leg's loop, since larger
                        // counts move further the same way; an outer leg's loop goes on with its
                        // next count.
                        if (w筋 < 1 || w筋 > a筋数)
                        {
                            break;
                        }

                        w段 = a段 - a跳能.段跳 * w;
                        if (w段 < 1 || w段 > a段数)
                        {
                            break;
                        }

                        // The Cls跳績 arguments are: origin key, first leg jump, count and rule,
                        // destination key, end of first leg key, second leg jump, count and rule,
                        // end of second leg key, and third leg jump, count and rule. Unused parts
                        // are 0 and 未.
                        w跳元list.Add(new Cls跳績(w筋 * 10 + w段, a跳能.筋跳, a跳能.段跳, w,a跳能.跳則,
                                        w移動先筋段, 0, 0, 0, 0, Enm跳則.未, 0, 0, 0, 0, Enm跳則.未));
                    }
                }
                else
                {
                    // Example: destination 55, 次 leg 筋 0 段 -1 with count 1, and first leg 筋 1 段 0
                    // with count 1. The joint is 56 and the origin 46, so the entry records origin
                    // 46, joint 56 and destination 55.
                    for (int w次 = 1; w次 <= a跳能.次限回; w次++)
                    {
                        w次筋 = a筋 - a跳能.次筋跳 * w次;
                        if (w次筋 < 1 || w次筋 > a筋数)
                        {
                            break;
                        }

                        w次段 = a段 - a跳能.次段跳 * w次;
                        if (w次段 < 1 || w次段 > a段数)
                        {
                            break;
                        }

                        for (int w = 1; w <= a跳能.限回; w++)
                        {
                            w筋 = w次筋 - a跳能.筋跳 * w;
                            if (w筋 < 1 || w筋 > a筋数)
                            {
                                break;
                            }

                            w段 = w次段 - a跳能.段跳 * w;
                            if (w段 < 1 || w段 > a段数)
                            {
                                break;
                            }

                            w跳元list.Add(new Cls跳績(w筋 * 10 + w段, a跳能.筋跳, a跳能.段跳, w,a跳能.跳則,
                                        w移動先筋段, w次筋 * 10 + w次段, a跳能.次筋跳, a跳能.次段跳, w次,a跳能.次跳則, 0, 0, 0, 0, Enm跳則.未));

                        }
                    }
                }
            }
            else
            {
                // 三歩手以降

                for (int w参 = 1; w参 <= a跳能.参限回; w参++)
                {
                    // This branch runs whenever 参跳則 is set, whatever 次跳則 holds. The legs are
                    // undone in reverse: 参 from the destination, then 次, then the first leg.
                    w参筋 = a筋 - a跳能.参筋跳 * w参;
                    if (w参筋 < 1 || w参筋 > a筋数)
                    {
                        break;
                    }

                    w参段 = a段 - a跳能.参段跳 * w参;
                    if (w参段 < 1 || w参段 > a段数)
                    {
                        break;
                    }

                    for (int w次 = 1; w次 <= a跳能.次限回; w次++)
                    {
                        w次筋 = w参筋 - a跳能.次筋跳 * w次;
                        if (w次筋 < 1 || w次筋 > a筋数)
                        {
                            break;
                        }

                        w次段 = w参段 - a跳能.次段跳 * w次;
                        if (w次段 < 1 || w次段 > a段数)
                        {
                            break;
                        }

                        for (int w = 1; w <= a跳能.限回; w++)
                        {
                            w筋 = w次筋 - a跳能.筋跳 * w;
                            if (w筋 < 1 || w筋 > a筋数)
                            {
                                break;
                            }

                            w段 = w次段 - a跳能.段跳 * w;
                            if (w段 < 1 || w段 > a段数)
                            {
                                break;
                            }

                            // Here the end of the first leg is the 次 point and the end of the
                            // second leg is the 参 point, so the layout matches the forward walk.
                            w跳元list.Add(new Cls跳績(w筋 * 10 + w段, a跳能.筋跳, a跳能.段跳, w, a跳能.跳則,
                                        w移動先筋段, w次筋 * 10 + w次段, a跳能.次筋跳, a跳能.次段跳, w次, a跳能.次跳則,
                                        w参筋 * 10 + w参段, a跳能.参筋跳, a跳能.参段跳, w参, a跳能.参跳則));

                        }
                    }
                }
            }

            return w跳元list;
        }

        /// <summary>
        /// 移動先を探す
        /// </summary>
        /// <param name="a筋">移動元筋</param>
        /// <param name="a段">移動元段</param>
        List<Cls跳績> 跳先表下請け(int a筋, int a段, Cls跳能 a跳能, int a筋数, int a段数)
        {
            // Walks forward from the origin square given by a筋 and a段. Each leg starts from the
            // previous leg's end and adds jump times count.
            List<Cls跳績> w跳先list = new List<Cls跳績>();

            int w移動元筋段 = a筋 * 10 + a段;

            int w筋, w段;
            int w次筋, w次段;
            int w参筋, w参段;


            // The first leg is always walked. The 次 leg is walked only when 次跳則 is set, and the 参
            // leg only inside that branch, so 参 is ignored when 次跳則 is 未.
            for (int w = 1; w <= a跳能.限回; w++)
            {
                // Example: origin 筋 5 段 5, jump 筋 0 段 1, 限回 8, 段数 9. Counts 1 to 4 reach 56 to 59;
                // count 5 gives 段 10 and stops the loop.
                w筋 = a筋 + a跳能.筋跳 * w;
                if (w筋 < 1 || w筋 > a筋数)
                {
                    break;
                }

                w段 = a段 + a跳能.段跳 * w;
                if (w段 < 1 || w段 > a段数)
                {
                    break;
                }

                // A single-leg entry records the square reached as destination, with the leg
                // fields after it left at 0 and 未.
                if (a跳能.次跳則 == Enm跳則.未)
                {
                    w跳先list.Add(new Cls跳績(w移動元筋段, a跳能.筋跳, a跳能.段跳, w,a跳能.跳則,
                                    w筋 * 10 + w段, 0, 0, 0, 0, Enm跳則.未, 0, 0, 0, 0, Enm跳則.未));
                }
                else
                {
                    for (int w次 = 1; w次 <= a跳能.次限回; w次++)
                    {
                        w次筋 = w筋 + a跳能.次筋跳 * w次;
                        if (w次筋 < 1 || w次筋 > a筋数)
                        {
                            break;
                        }

                        w次段 = w段 + a跳能.次段跳 * w次;
                        if (w次段 < 1 || w次段 > a段数)
                        {
                            break;
                        }

                        if (a跳能.参跳則 == Enm跳則.未)
                        {
                            // For two legs the destination is the 次 point and the joint is the
                            // first leg's end, the layout 跳元表下請け writes, so the same move produces
                            // matching entries in both tables.
                            w跳先list.Add(new Cls跳績(w移動元筋段, a跳能.筋跳, a跳能.段跳, w, a跳能.跳則,
                                            w次筋 * 10 + w次段, w筋 * 10 + w段, a跳能.次筋跳, a跳能.次段跳, w次, a跳能.次跳則, 0, 0, 0, 0, Enm跳則.未));
                        }
                        else
                        {
                            for (int w参 = 1; w参 <= a跳能.参限回; w参++)
                            {
                                w参筋 = w次筋 + a跳能.参筋跳 * w参;
                                if (w参筋 < 1 || w参筋 > a筋数)
                                {
                                    break;
                                }

                                w参段 = w次段 + a跳能.参段跳 * w参;
                                if (w参段 < 1 || w参段 > a段数)
                                {
                                    break;
                                }

                                // For three legs the destination is the 参 point, the first joint
                                // is the first leg's end and the second joint is the 次 point.
                                w跳先list.Add(new Cls跳績(w移動元筋段, a跳能.筋跳, a跳能.段跳, w, a跳能.跳則,
                                                w参筋 * 10 + w参段, w筋 * 10 + w段, a跳能.次筋跳, a跳能.次段跳, w次, a跳能.次跳則,
                                                w次筋 * 10 + w次段, a跳能.参筋跳, a跳能.参段跳, w参, a跳能.参跳則));
                            }

                        }
                    }
                }
            }

            // The list is empty when the first step already leaves the board or 限回 is below 1; the
            // caller still stores it to keep indexes aligned.
            return w跳先list;
        }
        #endregion 構築・破棄
    }
    #endregion class  Cls駒適用 ==================================================================
}
