/*
 * Builds the extended piece table by copying every entry of 基本駒辞書 into a fresh list, appending a
 * long run of hand-written Cls駒基礎 entries, and returning the list keyed by 駒ID. Each appended
 * entry gives, in order: a piece ID; a second Enm駒ID that is either Enm駒ID.未 or the ID of another
 * entry in this list; a name; a display character; an Enm駒属性 value; a list of Cls跳能 move records;
 * and four trailing strings. Every call creates new objects for the appended entries, while the
 * base entries are the same instances that 基本駒辞書 holds. Across the whole table, key uniqueness is
 * the one rule the code enforces: ToDictionary throws if any two entries, base or appended, share
 * a 駒ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace FmView3
{
    partial class Cls駒基礎
    {
        #region 拡張駒辞書生成（基本駒辞書を複製してオーバーライド、新しいのを生成し拡張駒辞書に格納 駒エンジン(エンジン自前)と盤エンジン(エスファイ)で使用）
        /// <summary>
        /// 駒に（拡張、仮称）IDを登録した辞書を戻す static
        /// </summary>
        public static Dictionary<Enm駒ID, Cls駒基礎> 拡張駒辞書生成()
        {
            // Copies the base dictionary's values into a new list, so the Add calls below grow
            // only this list and leave 基本駒辞書 unchanged. The list holds references, so the base
            // Cls駒基礎 objects are shared between 基本駒辞書 and the returned dictionary, and a change
            // made to one of them through the result shows through the base dictionary too. If
            // 基本駒辞書 is empty, the result holds only the entries added here. If it is null, the
            // .Values access throws before anything is built.
            var list = new List<Cls駒基礎>(基本駒辞書.Values);

            // Each Cls跳能 below takes three groups of four values: an offset pair, a repeat count
            // and an Enm跳則 rule. Most records fill only group one and leave groups two and three
            // at zeros with Enm跳則.未. Zero has a single (0,0) record whose rule is Enm跳則.元, the
            // same record that opens both 獅子 lists (IDs 84 and 111). Like most entries, its second
            // ID is Enm駒ID.未 rather than another entry's ID.
            list.Add(new Cls駒基礎((Enm駒ID)25, Enm駒ID.未, "Zero［(0,0)-Leaper］", "零", Enm駒属性.駒_持, new List<Cls跳能> { new Cls跳能( 0, 0, 1, Enm跳則.元, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), }, "ZE", "", "", ""));
            // Four single-count records, one for each orthogonal unit offset, all with rule
            // Enm跳則.空_彼. The record count for a leap (a,b) follows from its symmetry. When one
            // part is zero, as in (0,1), the sign and swap variants collapse to four offsets:
            // (-1,0), (0,-1), (0,1) and (1,0).
            list.Add(new Cls駒基礎((Enm駒ID)26, Enm駒ID.未, "Wazir［(0,1)-Leaper］", "臣", Enm駒属性.駒_持, new List<Cls跳能> { new Cls跳能(-1, 0, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 0,-1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 0, 1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 1, 0, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),}, "WA", "", "", ""));
            // Same shape as Wazir, scaled by 2: (±2,0) and (0,±2), count 1. Only the count slot
            // separates these leaper records from the rider records further down. For example,
            // Wazir's (0,1) carries count 1, while Queen's (0,1) carries Int32.MaxValue.
            list.Add(new Cls駒基礎((Enm駒ID)27, Enm駒ID.未, "Dabbaba［(0,2)-Leaper］", "戦", Enm駒属性.駒_持, new List<Cls跳能> { new Cls跳能(-2, 0, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 0,-2, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 0, 2, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 2, 0, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),}, "DA", "", "", ""));
            // (0,3) in four orientations. Offsets up to 3 here, and up to 8 in the Root-65 entry,
            // are stored exactly as written. This method never compares them with any board size,
            // so a leap longer than a board still goes into the table.
            list.Add(new Cls駒基礎((Enm駒ID)28, Enm駒ID.未, "Threeleaper［(0,3)-Leaper］", "参", Enm駒属性.駒_持, new List<Cls跳能> { new Cls跳能(-3, 0, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 0,-3, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 0, 3, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 3, 0, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),}, "TL", "", "", ""));
            // The (1,1) leap. Both parts are equal, so swapping them adds nothing and only the
            // four sign combinations remain: (-1,-1), (-1,1), (1,-1) and (1,1).
            list.Add(new Cls駒基礎((Enm駒ID)29, Enm駒ID.未, "Fers［(1,1)-Leaper］", "賢", Enm駒属性.駒_持, new List<Cls跳能> { new Cls跳能(-1,-1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能(-1, 1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能(1,-1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能(1, 1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),}, "FE", "", "", ""));
            // The (1,2) leap has unequal, non-zero parts, so all variants are listed: 2 sign
            // choices × 2 sign choices × 2 orders = 8 records. The records are sorted by the first
            // offset. Rose (ID 45) holds the same eight offsets in a different order.
            list.Add(new Cls駒基礎((Enm駒ID)30, Enm駒ID.未, "Knight［(1,2)-Leaper］", "騎", Enm駒属性.駒_持, new List<Cls跳能> { new Cls跳能(-2,-1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能(-2, 1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能(-1,-2, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能(-1, 2, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 1,-2, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 1, 2, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 2,-1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 2, 1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),}, "KN", "", "", ""));
            // The (1,3) leap, built exactly like Knight with 3 in place of 2, giving eight records
            // such as (-3,-1) and (1,3).
            list.Add(new Cls駒基礎((Enm駒ID)31, Enm駒ID.未, "Camel［(1,3)-Leaper］", "駱", Enm駒属性.駒_持, new List<Cls跳能> { new Cls跳能(-3,-1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能(-3, 1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能(-1,-3, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能(-1, 3, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 1,-3, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 1, 3, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 3,-1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 3, 1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),}, "CM", "", "", ""));
            // Eight records for (1,4). The rule from the Wazir and Fers entries gives a quick
            // check when adding another leaper: four records when one part is zero or both parts
            // are equal, otherwise eight.
            list.Add(new Cls駒基礎((Enm駒ID)32, Enm駒ID.未, "Giraffe［(1,4)-Leaper］", "き", Enm駒属性.駒_持, new List<Cls跳能> { new Cls跳能(-4,-1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能(-4, 1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能(-1,-4, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能(-1, 4, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 1,-4, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 1, 4, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 4,-1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 4, 1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),}, "GR", "", "", ""));
            // (1,6) in eight orientations. Spacing such as (-6 , 1) is layout only; the values are
            // plain ints like everywhere else.
            list.Add(new Cls駒基礎((Enm駒ID)33, Enm駒ID.未, "Flamingo［(1,6)-Leaper］", "紅", Enm駒属性.駒_持, new List<Cls跳能> { new Cls跳能(-6,-1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能(-6 , 1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能(-1,-6, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能(-1 , 6, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 1,-6, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 1 , 6, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 6,-1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 6 , 1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),}, "FL", "", "", ""));
            // (2,2) has equal parts, so four diagonal records, each reaching two squares along a
            // diagonal.
            list.Add(new Cls駒基礎((Enm駒ID)34, Enm駒ID.未, "Alfil［(2,2)-Leaper］", "ぞ", Enm駒属性.駒_持, new List<Cls跳能> { new Cls跳能(-2,-2, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能(-2, 2, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 2,-2, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 2, 2, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),}, "AL", "", "", ""));
            // (2,3), eight records. As with 'き' for Giraffe and 'ぞ' for Alfil, display characters
            // are free text. Nothing here forces them to be unique, because only 駒ID keys the
            // result.
            list.Add(new Cls駒基礎((Enm駒ID)35, Enm駒ID.未, "Zebra［(2,3)-Leaper］", "縞", Enm駒属性.駒_持, new List<Cls跳能> { new Cls跳能(-3,-2, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能(-3, 2, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能(-2,-3, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能(-2, 3, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 2,-3, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 2, 3, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 3,-2, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 3, 2, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),}, "ZB", "", "", ""));
            // (3,3), four records. Trailing strings such as 'TR' may repeat across entries without
            // any effect on building the dictionary, since ToDictionary reads only 駒ID.
            list.Add(new Cls駒基礎((Enm駒ID)36, Enm駒ID.未, "Tripper［(3,3)-Leaper］", "桟", Enm駒属性.駒_持, new List<Cls跳能> { new Cls跳能(-3,-3, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能(-3, 3, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 3,-3, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 3, 3, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),}, "TR", "", "", ""));
            // Combines two leaps in one list, as the '+' in its name shows: four records for (0,5)
            // and eight for (3,4), twelve in all. Both pairs have the same squared length, 0²+5² =
            // 25 = 3²+4². All four trailing strings are empty here, which this method accepts as
            // it does any string.
            list.Add(new Cls駒基礎((Enm駒ID)37, Enm駒ID.未, "Five-leaper［(0,5)+(3,4)-Leaper］", "伍", Enm駒属性.駒_持, new List<Cls跳能> { new Cls跳能(-5, 0, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 0,-5, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 0, 5, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 5, 0, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                            new Cls跳能(-4,-3, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能(-4 , 3, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能(-3,-4, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能(-3 , 4, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 3,-4, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 3 , 4, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 4,-3, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 4 , 3, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),}, "", "", "", ""));
            // (2,4), eight records; 2²+4² = 20 matches the number in the name. The trailing
            // strings are empty again.
            list.Add(new Cls駒基礎((Enm駒ID)38, Enm駒ID.未, "Root-20-leaper［(2,4)-Leaper］", "柑", Enm駒属性.駒_持, new List<Cls跳能> { new Cls跳能(-4,-2, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能(-4 , 2, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能(-2,-4, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能(-2 , 4, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 2,-4, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 2 , 4, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 4,-2, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 4 , 2, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),}, "", "", "", ""));
            // (2,6), eight records; 2²+6² = 40 matches the name.
            list.Add(new Cls駒基礎((Enm駒ID)39, Enm駒ID.未, "Root-40-leaper［(2,6)-Leaper］", "栖", Enm駒属性.駒_持, new List<Cls跳能> { new Cls跳能(-6,-2, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能(-6 , 2, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能(-2,-6, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能(-2 , 6, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 2,-6, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 2 , 6, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 6,-2, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 6 , 2, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),}, "", "", "", ""));
            // Two leaps with the same squared length, 50, written over two source lines. (1,7)
            // gives eight records because 1²+7² = 50, and (5,5) gives four because 5²+5² = 50,
            // twelve records in all.
            list.Add(new Cls駒基礎((Enm駒ID)40, Enm駒ID.未, "Root-50-leaper［(1,7)+(5,5)-Leaper］", "梧", Enm駒属性.駒_持, new List<Cls跳能> { new Cls跳能(-7,-1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能(-7 , 1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能(-1,-7, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能(-1 , 7, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 1,-7, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 1 , 7, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 7,-1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 7 , 1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                            new Cls跳能(-5,-5, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能(-5 , 5, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 5,-5, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 5 , 5, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),}, "", "", "", ""));
            // Sixteen records: eight for (1,8) and eight for (4,7), both with squared length 65
            // (1+64 and 16+49). This is the longest reach in the table, 8 squares along one axis.
            list.Add(new Cls駒基礎((Enm駒ID)41, Enm駒ID.未, "Root-65-leaper［(1,8)+(4,7)-Leaper］", "楼", Enm駒属性.駒_持, new List<Cls跳能> { new Cls跳能(-8,-1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能(-8 , 1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能(-1,-8, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能(-1 , 8, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 1,-8, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 1 , 8, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 8,-1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 8 , 1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                            new Cls跳能(-7,-4, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能(-7 , 4, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能(-4,-7, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能(-4 , 7, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 4,-7, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 4 , 7, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 7,-4, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 7 , 4, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),}, "", "", "", ""));
            // All eight unit neighbours as single-count records with rule 空_彼. These eight offsets
            // recur throughout the table with other counts and rules. Queen, the next entry, is
            // exactly this list with the count raised to Int32.MaxValue.
            list.Add(new Cls駒基礎((Enm駒ID)42, Enm駒ID.未, "Man［(0,1)+(1,1)-Leaper］", "夫", Enm駒属性.駒_持, new List<Cls跳能> { new Cls跳能(-1,-1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能(-1,  0, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能(-1, 1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                            new Cls跳能( 0,-1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 0, 1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                            new Cls跳能( 1,-1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 1, 0, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 1, 1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),}, "MN", "", "", ""));
            // Eight records, the Man offsets with count Int32.MaxValue. Its trailing strings start
            // with '女' and then 'QU', so which slot holds what varies between entries. Copy those
            // four strings as written rather than reordering them to match a neighbour.
            list.Add(new Cls駒基礎((Enm駒ID)43, Enm駒ID.未, "Queen", "Ｑ", Enm駒属性.駒_持, new List<Cls跳能> { new Cls跳能(-1,-1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能(-1,  0, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能(-1, 1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                                             new Cls跳能( 0,-1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 0, 1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                                             new Cls跳能( 1,-1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 1, 0, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 1, 1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),}, "女", "QU", "", ""));
            // Knight's eight (1,2) offsets with count Int32.MaxValue instead of 1. The count slot
            // is the only difference from the Knight entry, ID 30.
            list.Add(new Cls駒基礎((Enm駒ID)44, Enm駒ID.未, "Nightrider［(1,2)-Rider］", "夜", Enm駒属性.駒_持, new List<Cls跳能> { new Cls跳能(-2,-1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能(-2 , 1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                            new Cls跳能(-1,-2, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能(-1 , 2, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                            new Cls跳能( 1,-2, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 1 , 2, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                            new Cls跳能( 2,-1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 2 , 1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),}, "NR", "", "", ""));
            // Knight's eight offsets with count 1, differing in two ways. The attribute is the raw
            // cast (Enm駒属性)274 rather than a named member. The records also run around the circle:
            // (-1,-2), (-2,-1), (-2,1), (-1,2), (1,2), (2,1), (2,-1), (1,-2), so neighbours in the
            // list are neighbouring knight offsets. Keep that sequence when editing, because
            // besides the attribute it is all that sets this list apart from Knight's.
            list.Add(new Cls駒基礎((Enm駒ID)45, Enm駒ID.未, "Rose［(1,2)-CircleRider］", "薔", (Enm駒属性)274, new List<Cls跳能> { new Cls跳能(-1,-2, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                              new Cls跳能(-2,-1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能(-2, 1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                              new Cls跳能(-1, 2, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 1, 2, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                              new Cls跳能( 2, 1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 2,-1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                              new Cls跳能( 1,-2, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),}, "RS", "", "", ""));            
            // Twelve records in one flat list: eight knight leaps with count 1, then the four
            // orthogonal directions with count Int32.MaxValue. The count on each record is all
            // that separates the two kinds.
            list.Add(new Cls駒基礎((Enm駒ID)46, Enm駒ID.未, "Empress［(0,1)-Rider+{1, 2}-Leaper］", "后", Enm駒属性.駒_持, new List<Cls跳能> { new Cls跳能(-2,-1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                                    new Cls跳能(-2, 1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                                    new Cls跳能(-1,-2, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能(-1, 2, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                                    new Cls跳能( 1,-2, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 1, 2, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                                    new Cls跳能( 2,-1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 2, 1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                                    new Cls跳能(-1,  0, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                                    new Cls跳能( 0, -1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 0, 1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                                    new Cls跳能( 1,  0, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),}, "EM", "", "", ""));
            // Empress with diagonal riders in place of orthogonal ones: eight knight leaps at
            // count 1, then (±1,±1) at Int32.MaxValue, twelve records in all.
            list.Add(new Cls駒基礎((Enm駒ID)47, Enm駒ID.未, "Princess［(1,1)-Rider+{1, 2}-Leaper］", "姫", Enm駒属性.駒_持, new List<Cls跳能> { new Cls跳能(-2,-1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                                     new Cls跳能(-2, 1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                                     new Cls跳能(-1,-2, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能(-1, 2, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                                     new Cls跳能( 1,-2, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 1, 2, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                                     new Cls跳能( 2,-1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 2, 1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                                     new Cls跳能(-1,-1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                                     new Cls跳能(-1 , 1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                                     new Cls跳能( 1,-1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 1 , 1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),}, "PR", "", "", ""));
            // The first entry that uses group two. Each record repeats one direction in both
            // groups, for example (-1,-1) then (-1,-1). Group one has count Int32.MaxValue and
            // rule Enm跳則.駒; group two has count 1 and rule Enm跳則.空_彼. Records whose two directions
            // differ, as in Sparrow (ID 56), belong to other entries.
            list.Add(new Cls駒基礎((Enm駒ID)48, Enm駒ID.未, "Grasshopper", "Ｇ", Enm駒属性.駒_持, new List<Cls跳能> { new Cls跳能(-1,-1, Int32.MaxValue, Enm跳則.駒, -1, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未),
                                                         new Cls跳能(-1, 0, Int32.MaxValue, Enm跳則.駒, -1,  0, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未),
                                                         new Cls跳能(-1, 1, Int32.MaxValue, Enm跳則.駒, -1,  1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未),
                                                         new Cls跳能( 0,-1, Int32.MaxValue, Enm跳則.駒,  0, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未),
                                                         new Cls跳能( 0, 1, Int32.MaxValue, Enm跳則.駒,  0,  1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未),
                                                         new Cls跳能( 1,-1, Int32.MaxValue, Enm跳則.駒,  1, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未),
                                                         new Cls跳能( 1, 0, Int32.MaxValue, Enm跳則.駒,  1,  0, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未),
                                                         new Cls跳能( 1, 1, Int32.MaxValue, Enm跳則.駒,  1,  1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未),}, "GH", "", "", ""));
            // The Grasshopper pattern restricted to the four orthogonal directions, four records.
            list.Add(new Cls駒基礎((Enm駒ID)49, Enm駒ID.未, "Rook-Hopper", "城", Enm駒属性.駒_持, new List<Cls跳能> { new Cls跳能(-1, 0, Int32.MaxValue, Enm跳則.駒, -1, 0, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未),
                                                              new Cls跳能( 0,-1, Int32.MaxValue, Enm跳則.駒,  0, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未),
                                                              new Cls跳能( 0, 1, Int32.MaxValue, Enm跳則.駒,  0,  1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未),
                                                              new Cls跳能( 1, 0, Int32.MaxValue, Enm跳則.駒,  1, 0, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未),}, "RH", "", "", ""));
            // The Grasshopper pattern restricted to the four diagonal directions. Together with
            // Rook-Hopper it splits Grasshopper's eight records 4 + 4.
            list.Add(new Cls駒基礎((Enm駒ID)50, Enm駒ID.未, "Bishop-Hopper", "僧", Enm駒属性.駒_持, new List<Cls跳能> { new Cls跳能(-1,-1, Int32.MaxValue, Enm跳則.駒, -1, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未),
                                                                new Cls跳能(-1, 1, Int32.MaxValue, Enm跳則.駒, -1,  1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未),
                                                                new Cls跳能( 1,-1, Int32.MaxValue, Enm跳則.駒,  1, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未),
                                                                new Cls跳能( 1, 1, Int32.MaxValue, Enm跳則.駒,  1,  1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未),}, "BH", "", "", ""));
            // Two groups in the same direction, as in Grasshopper, but with other rules: group one
            // uses Enm跳則.彼 and group two Enm跳則.空, where Grasshopper uses 駒 and 空_彼. Entries that
            // look alike can differ only in these rule values, so copy them per entry rather than
            // from a neighbouring entry.
            list.Add(new Cls駒基礎((Enm駒ID)51, Enm駒ID.未, "Locust", "蝗", Enm駒属性.駒_持, new List<Cls跳能> { new Cls跳能(-1,-1, Int32.MaxValue, Enm跳則.彼,  -1, -1, 1, Enm跳則.空,  0, 0, 0, Enm跳則.未),
                                                      new Cls跳能(-1, 0, Int32.MaxValue, Enm跳則.彼,  -1,  0, 1, Enm跳則.空,  0, 0, 0, Enm跳則.未),
                                                      new Cls跳能(-1, 1, Int32.MaxValue, Enm跳則.彼,  -1,  1, 1, Enm跳則.空,  0, 0, 0, Enm跳則.未),
                                                      new Cls跳能( 0,-1, Int32.MaxValue, Enm跳則.彼,   0, -1, 1, Enm跳則.空,  0, 0, 0, Enm跳則.未),
                                                      new Cls跳能( 0, 1, Int32.MaxValue, Enm跳則.彼,   0,  1, 1, Enm跳則.空,  0, 0, 0, Enm跳則.未),
                                                      new Cls跳能( 1,-1, Int32.MaxValue, Enm跳則.彼,   1, -1, 1, Enm跳則.空,  0, 0, 0, Enm跳則.未),
                                                      new Cls跳能( 1, 0, Int32.MaxValue, Enm跳則.彼,   1,  0, 1, Enm跳則.空,  0, 0, 0, Enm跳則.未),
                                                      new Cls跳能( 1, 1, Int32.MaxValue, Enm跳則.彼,   1,  1, 1, Enm跳則.空,  0, 0, 0, Enm跳則.未),}, "LO", "", "", ""));
            // Grasshopper's layout, except group two also has count Int32.MaxValue. All eight
            // records therefore carry Int32.MaxValue in both groups, with rules 駒 then 空_彼.
            list.Add(new Cls駒基礎((Enm駒ID)52, Enm駒ID.未, "Lion", "鬣", Enm駒属性.駒_持, new List<Cls跳能> { new Cls跳能(-1,-1, Int32.MaxValue, Enm跳則.駒, -1, -1, Int32.MaxValue, Enm跳則.空_彼,  0, 0, 0, Enm跳則.未),
                                                     new Cls跳能(-1, 0, Int32.MaxValue, Enm跳則.駒, -1,  0, Int32.MaxValue, Enm跳則.空_彼,  0, 0, 0, Enm跳則.未),
                                                     new Cls跳能(-1, 1, Int32.MaxValue, Enm跳則.駒, -1,  1, Int32.MaxValue, Enm跳則.空_彼,  0, 0, 0, Enm跳則.未),
                                                     new Cls跳能( 0,-1, Int32.MaxValue, Enm跳則.駒,  0, -1, Int32.MaxValue, Enm跳則.空_彼,  0, 0, 0, Enm跳則.未),
                                                     new Cls跳能( 0, 1, Int32.MaxValue, Enm跳則.駒,  0,  1, Int32.MaxValue, Enm跳則.空_彼,  0, 0, 0, Enm跳則.未),
                                                     new Cls跳能( 1,-1, Int32.MaxValue, Enm跳則.駒,  1, -1, Int32.MaxValue, Enm跳則.空_彼,  0, 0, 0, Enm跳則.未),
                                                     new Cls跳能( 1, 0, Int32.MaxValue, Enm跳則.駒,  1,  0, Int32.MaxValue, Enm跳則.空_彼,  0, 0, 0, Enm跳則.未),
                                                     new Cls跳能( 1, 1, Int32.MaxValue, Enm跳則.駒,  1,  1, Int32.MaxValue, Enm跳則.空_彼,  0, 0, 0, Enm跳則.未),}, "LI", "", "", ""));
            // Uses all three groups, each in the same direction with count Int32.MaxValue and
            // rules 駒, 駒, then 空_彼. Dolphin (ID 60) reuses these eight records unchanged as the
            // second half of its list.
            list.Add(new Cls駒基礎((Enm駒ID)53, Enm駒ID.未, "Kangaroo", "考", Enm駒属性.駒_持, new List<Cls跳能> { new Cls跳能(-1,-1, Int32.MaxValue, Enm跳則.駒, -1, -1, Int32.MaxValue, Enm跳則.駒, -1, -1, Int32.MaxValue, Enm跳則.空_彼),
                                                       new Cls跳能(-1, 0, Int32.MaxValue, Enm跳則.駒, -1, 0,  Int32.MaxValue, Enm跳則.駒, -1,  0, Int32.MaxValue , Enm跳則.空_彼),
                                                       new Cls跳能(-1, 1, Int32.MaxValue, Enm跳則.駒, -1, 1,  Int32.MaxValue, Enm跳則.駒, -1,  1, Int32.MaxValue, Enm跳則.空_彼),
                                                       new Cls跳能( 0,-1, Int32.MaxValue, Enm跳則.駒,  0, -1, Int32.MaxValue, Enm跳則.駒,  0, -1, Int32.MaxValue , Enm跳則.空_彼),
                                                       new Cls跳能( 0, 1, Int32.MaxValue, Enm跳則.駒,  0, 1,  Int32.MaxValue, Enm跳則.駒,  0,  1, Int32.MaxValue , Enm跳則.空_彼),
                                                       new Cls跳能( 1,-1, Int32.MaxValue, Enm跳則.駒,  1, -1, Int32.MaxValue, Enm跳則.駒,  1, -1, Int32.MaxValue , Enm跳則.空_彼),
                                                       new Cls跳能( 1, 0, Int32.MaxValue, Enm跳則.駒,  1, 0,  Int32.MaxValue, Enm跳則.駒,  1,  0, Int32.MaxValue , Enm跳則.空_彼),
                                                       new Cls跳能( 1, 1, Int32.MaxValue, Enm跳則.駒,  1, 1,  Int32.MaxValue, Enm跳則.駒,  1,  1, Int32.MaxValue , Enm跳則.空_彼),}, "RO", "", "", ""));
            // The move list is a single (0,0) record with rule 空_彼, and the attribute is the raw
            // cast (Enm駒属性)1042; the table gives this entry no non-zero offsets. It shares the
            // display character 'Ｅ' with ID 55, which is allowed because the key is 駒ID.
            list.Add(new Cls駒基礎((Enm駒ID)54, Enm駒ID.未, "Non-stop Equihopper", "Ｅ", (Enm駒属性)1042, new List<Cls跳能> { new Cls跳能(0, 0, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), }, "均", "NE", "", ""));
            // Same single (0,0) record as ID 54. Only the cast (Enm駒属性)2066, the name and the
            // trailing strings tell the two entries apart.
            list.Add(new Cls駒基礎((Enm駒ID)55, Enm駒ID.未, "Equihopper", "Ｅ", (Enm駒属性)2066, new List<Cls跳能> { new Cls跳能(0, 0, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), }, "等", "EH", "", ""));
            // Sixteen records, two per group-one direction. Group one takes one of the eight unit
            // directions with count Int32.MaxValue and rule 駒; group two takes a single 空_彼 step
            // in a different direction. The angle between the two directions is always 135°. For
            // example, (-1,-1) with (0,1) has dot product -1 and lengths √2 and 1, so cos θ =
            // -1/√2 and θ = 135°.
            list.Add(new Cls駒基礎((Enm駒ID)56, Enm駒ID.未, "Sparrow", "雀", Enm駒属性.駒_持, new List<Cls跳能> { new Cls跳能(-1,-1, Int32.MaxValue, Enm跳則.駒,  0,  1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未), new Cls跳能(-1,-1, Int32.MaxValue, Enm跳則.駒,  1,  0, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未),
                                                        new Cls跳能(-1, 0, Int32.MaxValue, Enm跳則.駒,  1, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未), new Cls跳能(-1, 0, Int32.MaxValue, Enm跳則.駒,  1,  1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未),
                                                        new Cls跳能(-1, 1, Int32.MaxValue, Enm跳則.駒,  0, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未), new Cls跳能(-1, 1, Int32.MaxValue, Enm跳則.駒,  1,  0, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未),
                                                        new Cls跳能( 0,-1, Int32.MaxValue, Enm跳則.駒, -1,  1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未), new Cls跳能( 0,-1, Int32.MaxValue, Enm跳則.駒,  1,  1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未),
                                                        new Cls跳能( 0, 1, Int32.MaxValue, Enm跳則.駒, -1, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未), new Cls跳能( 0, 1, Int32.MaxValue, Enm跳則.駒,  1, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未),
                                                        new Cls跳能( 1,-1, Int32.MaxValue, Enm跳則.駒, -1,  0, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未), new Cls跳能( 1,-1, Int32.MaxValue, Enm跳則.駒,  0,  1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未),
                                                        new Cls跳能( 1, 0, Int32.MaxValue, Enm跳則.駒, -1, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未), new Cls跳能( 1, 0, Int32.MaxValue, Enm跳則.駒, -1,  1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未),
                                                        new Cls跳能( 1, 1, Int32.MaxValue, Enm跳則.駒, -1,  0, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未), new Cls跳能( 1, 1, Int32.MaxValue, Enm跳則.駒,  0, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未),}, "SP", "", "", ""));
            // Sparrow's layout with a 90° turn. For (-1,-1), the group-two directions are (1,-1)
            // and (-1,1), and (-1)(1)+(-1)(-1) = 0. Orthogonal group-one directions pair with the
            // two perpendicular unit steps, for example (-1,0) with (0,-1) and (0,1).
            list.Add(new Cls駒基礎((Enm駒ID)57, Enm駒ID.未, "Eagle", "鷲", Enm駒属性.駒_持, new List<Cls跳能> { new Cls跳能(-1,-1, Int32.MaxValue, Enm跳則.駒,  1, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未), new Cls跳能(-1,-1, Int32.MaxValue, Enm跳則.駒, -1,  1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未),
                                                       new Cls跳能(-1, 0, Int32.MaxValue, Enm跳則.駒,  0, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未), new Cls跳能(-1, 0, Int32.MaxValue, Enm跳則.駒,  0,  1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未),
                                                       new Cls跳能(-1, 1, Int32.MaxValue, Enm跳則.駒, -1, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未), new Cls跳能(-1, 1, Int32.MaxValue, Enm跳則.駒,  1,  1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未),
                                                       new Cls跳能( 0,-1, Int32.MaxValue, Enm跳則.駒, -1,  0, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未), new Cls跳能( 0,-1, Int32.MaxValue, Enm跳則.駒,  1,  0, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未),
                                                       new Cls跳能( 0, 1, Int32.MaxValue, Enm跳則.駒, -1,  0, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未), new Cls跳能( 0, 1, Int32.MaxValue, Enm跳則.駒,  1,  0, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未),
                                                       new Cls跳能( 1,-1, Int32.MaxValue, Enm跳則.駒, -1, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未), new Cls跳能( 1,-1, Int32.MaxValue, Enm跳則.駒,  1,  1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未),
                                                       new Cls跳能( 1, 0, Int32.MaxValue, Enm跳則.駒,  0, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未), new Cls跳能( 1, 0, Int32.MaxValue, Enm跳則.駒,  0,  1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未),
                                                       new Cls跳能( 1, 1, Int32.MaxValue, Enm跳則.駒, -1,  1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未), new Cls跳能( 1, 1, Int32.MaxValue, Enm跳則.駒,  1, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未),}, "EA", "", "", ""));
            // Rose's eight offsets in the same circular order, but with count 8 instead of 1 and
            // the cast (Enm駒属性)530 instead of 274. The count equals the number of offsets in the
            // list.
            list.Add(new Cls駒基礎((Enm駒ID)58, Enm駒ID.未, "RoseLion［(1,2)-CircleJumper］", "薇", (Enm駒属性)530, new List<Cls跳能> { new Cls跳能(-1,-2, 8, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                              new Cls跳能(-2,-1, 8, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能(-2, 1, 8, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                              new Cls跳能(-1, 2, 8, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 1, 2, 8, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                              new Cls跳能( 2, 1, 8, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 2,-1, 8, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                              new Cls跳能( 1,-2, 8, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),}, "RL", "", "", ""));
            // Sparrow's layout with a 45° turn: (-1,-1) pairs with (-1,0) and (0,-1), and a dot
            // product of 1 over lengths √2 and 1 gives cos θ = 1/√2. Sparrow (135°), Eagle (90°)
            // and this entry differ only in their group-two directions.
            list.Add(new Cls駒基礎((Enm駒ID)59, Enm駒ID.未, "Moose", "麋", Enm駒属性.駒_持, new List<Cls跳能> { new Cls跳能(-1,-1, Int32.MaxValue, Enm跳則.駒, -1, 0, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未), new Cls跳能(-1,-1, Int32.MaxValue, Enm跳則.駒,  0, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未),
                                                     new Cls跳能(-1, 0, Int32.MaxValue, Enm跳則.駒, -1,-1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未), new Cls跳能(-1, 0, Int32.MaxValue, Enm跳則.駒, -1, 1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未),
                                                     new Cls跳能(-1, 1, Int32.MaxValue, Enm跳則.駒, -1, 0, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未), new Cls跳能(-1, 1, Int32.MaxValue, Enm跳則.駒,  0,  1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未),
                                                     new Cls跳能( 0,-1, Int32.MaxValue, Enm跳則.駒, -1,-1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未), new Cls跳能( 0,-1, Int32.MaxValue, Enm跳則.駒,  1, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未),
                                                     new Cls跳能( 0, 1, Int32.MaxValue, Enm跳則.駒, -1, 1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未), new Cls跳能( 0, 1, Int32.MaxValue, Enm跳則.駒,  1,  1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未),
                                                     new Cls跳能( 1,-1, Int32.MaxValue, Enm跳則.駒,  0, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未), new Cls跳能( 1,-1, Int32.MaxValue, Enm跳則.駒,  1, 0, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未),
                                                     new Cls跳能( 1, 0, Int32.MaxValue, Enm跳則.駒,  1,-1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未), new Cls跳能( 1, 0, Int32.MaxValue, Enm跳則.駒,  1,  1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未),
                                                     new Cls跳能( 1, 1, Int32.MaxValue, Enm跳則.駒,  0, 1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未), new Cls跳能( 1, 1, Int32.MaxValue, Enm跳則.駒,  1,  0, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未),}, "MS", "", "", ""));
            // Sixteen records. The first eight follow Grasshopper's two-group pattern in each unit
            // direction; the last eight are Kangaroo's three-group records copied as they are.
            list.Add(new Cls駒基礎((Enm駒ID)60, Enm駒ID.未, "Dolphin", "鯆", Enm駒属性.駒_持, new List<Cls跳能> { new Cls跳能(-1,-1, Int32.MaxValue, Enm跳則.駒, -1,-1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未),
                                                       new Cls跳能(-1, 0, Int32.MaxValue, Enm跳則.駒, -1, 0, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未), new Cls跳能(-1, 1, Int32.MaxValue, Enm跳則.駒, -1, 1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未),
                                                       new Cls跳能( 0,-1, Int32.MaxValue, Enm跳則.駒,  0,-1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未), new Cls跳能( 0, 1, Int32.MaxValue, Enm跳則.駒,  0, 1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未),
                                                       new Cls跳能( 1,-1, Int32.MaxValue, Enm跳則.駒,  1,-1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未), new Cls跳能( 1, 0, Int32.MaxValue, Enm跳則.駒,  1, 0, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未), new Cls跳能( 1, 1, Int32.MaxValue, Enm跳則.駒,  1, 1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未),
                                                       new Cls跳能(-1,-1, Int32.MaxValue, Enm跳則.駒, -1,-1, Int32.MaxValue, Enm跳則.駒, -1,-1, Int32.MaxValue, Enm跳則.空_彼),
                                                       new Cls跳能(-1, 0, Int32.MaxValue, Enm跳則.駒, -1, 0, Int32.MaxValue, Enm跳則.駒, -1, 0, Int32.MaxValue , Enm跳則.空_彼), new Cls跳能(-1, 1, Int32.MaxValue, Enm跳則.駒, -1, 1, Int32.MaxValue, Enm跳則.駒, -1, 1, Int32.MaxValue, Enm跳則.空_彼),
                                                       new Cls跳能( 0,-1, Int32.MaxValue, Enm跳則.駒,  0,-1, Int32.MaxValue, Enm跳則.駒,  0,-1, Int32.MaxValue , Enm跳則.空_彼), new Cls跳能( 0, 1, Int32.MaxValue, Enm跳則.駒,  0, 1, Int32.MaxValue, Enm跳則.駒,  0, 1, Int32.MaxValue, Enm跳則.空_彼),
                                                       new Cls跳能( 1,-1, Int32.MaxValue, Enm跳則.駒,  1,-1, Int32.MaxValue, Enm跳則.駒,  1,-1, Int32.MaxValue , Enm跳則.空_彼),
                                                       new Cls跳能( 1, 0, Int32.MaxValue, Enm跳則.駒,  1, 0, Int32.MaxValue, Enm跳則.駒,  1, 0, Int32.MaxValue, Enm跳則.空_彼), new Cls跳能( 1, 1, Int32.MaxValue, Enm跳則.駒,  1, 1, Int32.MaxValue, Enm跳則.駒,  1 , 1, Int32.MaxValue , Enm跳則.空_彼),}, "DL", "", "", ""));
            // Sixteen records. First come the eight unit directions at Int32.MaxValue with rule 空
            // in group one only. Then come the same eight as Locust-style pairs: 彼, then one step
            // 空. Queen's riders use 空_彼, so rule 彼 appears in this list only in the second-half
            // records.
            list.Add(new Cls駒基礎((Enm駒ID)61, Enm駒ID.未, "Siren", "汝", Enm駒属性.駒_持, new List<Cls跳能> { new Cls跳能(-1, -1, Int32.MaxValue, Enm跳則.空, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                    new Cls跳能(-1,  0, Int32.MaxValue, Enm跳則.空, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                    new Cls跳能(-1,  1, Int32.MaxValue, Enm跳則.空, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                    new Cls跳能( 0, -1, Int32.MaxValue, Enm跳則.空, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                    new Cls跳能( 0,  1, Int32.MaxValue, Enm跳則.空, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                    new Cls跳能( 1, -1, Int32.MaxValue, Enm跳則.空, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                    new Cls跳能( 1,  0, Int32.MaxValue, Enm跳則.空, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                    new Cls跳能( 1,  1, Int32.MaxValue, Enm跳則.空, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                    new Cls跳能(-1, -1, Int32.MaxValue, Enm跳則.彼, -1, -1, 1, Enm跳則.空, 0, 0, 0, Enm跳則.未),
                                                    new Cls跳能(-1,  0, Int32.MaxValue, Enm跳則.彼, -1,  0, 1, Enm跳則.空, 0, 0, 0, Enm跳則.未),
                                                    new Cls跳能(-1,  1, Int32.MaxValue, Enm跳則.彼, -1,  1, 1, Enm跳則.空, 0, 0, 0, Enm跳則.未),
                                                    new Cls跳能( 0, -1, Int32.MaxValue, Enm跳則.彼, 0, -1, 1, Enm跳則.空, 0, 0, 0, Enm跳則.未),
                                                    new Cls跳能( 0,  1, Int32.MaxValue, Enm跳則.彼, 0,  1, 1, Enm跳則.空, 0, 0, 0, Enm跳則.未),
                                                    new Cls跳能( 1, -1, Int32.MaxValue, Enm跳則.彼, 1, -1, 1, Enm跳則.空, 0, 0, 0, Enm跳則.未),
                                                    new Cls跳能( 1,  0, Int32.MaxValue, Enm跳則.彼, 1,  0, 1, Enm跳則.空, 0, 0, 0, Enm跳則.未),
                                                    new Cls跳能( 1,  1, Int32.MaxValue, Enm跳則.彼, 1,  1, 1, Enm跳則.空, 0, 0, 0, Enm跳則.未),}, "SI", "", "", ""));
            // Siren's layout reduced to the four orthogonal directions: four 空 riders and four
            // 彼-then-空 pairs, eight records.
            list.Add(new Cls駒基礎((Enm駒ID)62, Enm駒ID.未, "Triton", "海", Enm駒属性.駒_持, new List<Cls跳能> { new Cls跳能(-1, 0, Int32.MaxValue, Enm跳則.空, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                      new Cls跳能( 0, -1, Int32.MaxValue, Enm跳則.空, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                      new Cls跳能( 0,  1, Int32.MaxValue, Enm跳則.空, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                      new Cls跳能( 1,  0, Int32.MaxValue, Enm跳則.空, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                      new Cls跳能(-1, 0, Int32.MaxValue, Enm跳則.彼, -1,  0, 1, Enm跳則.空, 0, 0, 0, Enm跳則.未),
                                                      new Cls跳能( 0, -1, Int32.MaxValue, Enm跳則.彼,  0, -1, 1, Enm跳則.空, 0, 0, 0, Enm跳則.未),
                                                      new Cls跳能( 0,  1, Int32.MaxValue, Enm跳則.彼,  0,  1, 1, Enm跳則.空, 0, 0, 0, Enm跳則.未),
                                                      new Cls跳能( 1,  0, Int32.MaxValue, Enm跳則.彼,  1,  0, 1, Enm跳則.空, 0, 0, 0, Enm跳則.未),}, "TT", "", "", ""));
            // Siren's layout reduced to the four diagonal directions: four 空 riders and four
            // 彼-then-空 pairs, eight records.
            list.Add(new Cls駒基礎((Enm駒ID)63, Enm駒ID.未, "Nereid", "洋", Enm駒属性.駒_持, new List<Cls跳能> { new Cls跳能(-1,-1, Int32.MaxValue, Enm跳則.空, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                       new Cls跳能(-1, 1, Int32.MaxValue, Enm跳則.空, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                       new Cls跳能( 1, -1, Int32.MaxValue, Enm跳則.空, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                       new Cls跳能( 1,  1, Int32.MaxValue, Enm跳則.空, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                       new Cls跳能(-1, -1, Int32.MaxValue, Enm跳則.彼, -1, -1, 1, Enm跳則.空, 0, 0, 0, Enm跳則.未),
                                                       new Cls跳能(-1,  1, Int32.MaxValue, Enm跳則.彼, -1,  1, 1, Enm跳則.空, 0, 0, 0, Enm跳則.未),
                                                       new Cls跳能( 1, -1, Int32.MaxValue, Enm跳則.彼,  1, -1, 1, Enm跳則.空, 0, 0, 0, Enm跳則.未),
                                                       new Cls跳能( 1,  1, Int32.MaxValue, Enm跳則.彼,  1,  1, 1, Enm跳則.空, 0, 0, 0, Enm跳則.未),}, "ND", "", "", ""));
            // Eight records: four orthogonal riders with rule 空, then four records whose group one
            // is 駒 and group two is 彼, both at Int32.MaxValue. Unlike the hoppers above, group two
            // here has no count of 1 and no 空_彼 rule. Three trailing strings are filled, '包', '炮'
            // and 'PA'; the first two also serve as display characters of IDs 65 and 66.
            list.Add(new Cls駒基礎((Enm駒ID)64, Enm駒ID.未, "Pao（象棋の包）", "砲", Enm駒属性.駒_持, new List<Cls跳能> { new Cls跳能(-1, 0, Int32.MaxValue, Enm跳則.空, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                              new Cls跳能( 0,-1, Int32.MaxValue, Enm跳則.空, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                              new Cls跳能( 0, 1, Int32.MaxValue, Enm跳則.空, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                              new Cls跳能( 1, 0, Int32.MaxValue, Enm跳則.空, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                              new Cls跳能(-1, 0, Int32.MaxValue, Enm跳則.駒, -1,  0, Int32.MaxValue, Enm跳則.彼, 0, 0, 0, Enm跳則.未),
                                                              new Cls跳能( 0,-1, Int32.MaxValue, Enm跳則.駒,  0, -1, Int32.MaxValue, Enm跳則.彼, 0, 0, 0, Enm跳則.未),
                                                              new Cls跳能( 0, 1, Int32.MaxValue, Enm跳則.駒,  0,  1, Int32.MaxValue, Enm跳則.彼, 0, 0, 0, Enm跳則.未),
                                                              new Cls跳能( 1, 0, Int32.MaxValue, Enm跳則.駒,  1,  0, Int32.MaxValue, Enm跳則.彼, 0, 0, 0, Enm跳則.未),}, "包", "炮", "PA", ""));
            // Pao's two-part list turned to the diagonals: four 空 riders and four 駒-then-彼
            // records.
            list.Add(new Cls駒基礎((Enm駒ID)65, Enm駒ID.未, "Vao（角利きの包）", "包", Enm駒属性.駒_持, new List<Cls跳能> { new Cls跳能(-1,-1, Int32.MaxValue, Enm跳則.空, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                                new Cls跳能(-1 , 1, Int32.MaxValue, Enm跳則.空, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                                new Cls跳能( 1,-1, Int32.MaxValue, Enm跳則.空, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                                new Cls跳能( 1 , 1, Int32.MaxValue, Enm跳則.空, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                                new Cls跳能(-1,-1, Int32.MaxValue, Enm跳則.駒, -1,-1, Int32.MaxValue, Enm跳則.彼, 0, 0, 0, Enm跳則.未),
                                                                new Cls跳能(-1 , 1, Int32.MaxValue, Enm跳則.駒, -1, 1, Int32.MaxValue, Enm跳則.彼, 0, 0, 0, Enm跳則.未),
                                                                new Cls跳能( 1,-1, Int32.MaxValue, Enm跳則.駒,  1,-1, Int32.MaxValue, Enm跳則.彼, 0, 0, 0, Enm跳則.未),
                                                                new Cls跳能( 1 , 1, Int32.MaxValue, Enm跳則.駒,  1, 1, Int32.MaxValue, Enm跳則.彼, 0, 0, 0, Enm跳則.未),}, "VA", "", "", ""));
            // Pao and Vao merged: eight 空 riders in all unit directions plus eight 駒-then-彼
            // records, sixteen in total. Its first trailing string is '包', which is Vao's display
            // character.
            list.Add(new Cls駒基礎((Enm駒ID)66, Enm駒ID.未, "Leo（Ｑ利きの包）", "炮", Enm駒属性.駒_持, new List<Cls跳能> { new Cls跳能(-1,-1, Int32.MaxValue, Enm跳則.空, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能(-1,  0, Int32.MaxValue, Enm跳則.空, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能(-1, 1, Int32.MaxValue, Enm跳則.空, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                       new Cls跳能( 0,-1, Int32.MaxValue, Enm跳則.空, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 0, 1, Int32.MaxValue, Enm跳則.空, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                       new Cls跳能( 1,-1, Int32.MaxValue, Enm跳則.空, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 1, 0, Int32.MaxValue, Enm跳則.空, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 1, 1, Int32.MaxValue, Enm跳則.空, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                       new Cls跳能(-1,-1, Int32.MaxValue, Enm跳則.駒, -1,-1, Int32.MaxValue, Enm跳則.彼, 0, 0, 0, Enm跳則.未),
                                                       new Cls跳能(-1,  0, Int32.MaxValue, Enm跳則.駒, -1,  0, Int32.MaxValue, Enm跳則.彼, 0, 0, 0, Enm跳則.未),
                                                       new Cls跳能(-1 , 1, Int32.MaxValue, Enm跳則.駒, -1,  1, Int32.MaxValue, Enm跳則.彼, 0, 0, 0, Enm跳則.未),
                                                       new Cls跳能( 0,-1, Int32.MaxValue, Enm跳則.駒,  0, -1, Int32.MaxValue, Enm跳則.彼, 0, 0, 0, Enm跳則.未),
                                                       new Cls跳能( 0, 1, Int32.MaxValue, Enm跳則.駒,  0,  1, Int32.MaxValue, Enm跳則.彼, 0, 0, 0, Enm跳則.未),
                                                       new Cls跳能( 1,-1, Int32.MaxValue, Enm跳則.駒,  1, -1, Int32.MaxValue, Enm跳則.彼, 0, 0, 0, Enm跳則.未),
                                                       new Cls跳能( 1, 0, Int32.MaxValue, Enm跳則.駒,  1,  0, Int32.MaxValue, Enm跳則.彼, 0, 0, 0, Enm跳則.未),
                                                       new Cls跳能( 1, 1, Int32.MaxValue, Enm跳則.駒,  1,  1, Int32.MaxValue, Enm跳則.彼, 0, 0, 0, Enm跳則.未),}, "包", "LE", "", ""));
            // Four diagonal records with two single-count groups: a step with rule 空, then one
            // more step the same way with 空_彼. Adding the groups gives the end offset, for example
            // (-1,-1) + (-1,-1) = (-2,-2), the Alfil offset, with rule 空 on the square in between.
            list.Add(new Cls駒基礎((Enm駒ID)67, Enm駒ID.未, "Shan（象棋の相）", "相", Enm駒属性.駒_持, new List<Cls跳能> { new Cls跳能(-1, -1, 1, Enm跳則.空, -1, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未),
                                                       new Cls跳能(-1,  1, 1, Enm跳則.空, -1,  1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未),
                                                       new Cls跳能( 1, -1, 1, Enm跳則.空,  1, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未),
                                                       new Cls跳能( 1,  1, 1, Enm跳則.空,  1,  1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未),}, "SH", "", "", ""));
            // Eight two-group records: an orthogonal 空 step, then a diagonal 空_彼 step pointing
            // further out. Each orthogonal direction pairs with the two diagonals that continue
            // away from the start, 4 × 2 = 8. For example, (-1,0) + (-1,-1) = (-2,-1), and the
            // eight sums are exactly the eight knight offsets.
            list.Add(new Cls駒基礎((Enm駒ID)68, Enm駒ID.未, "Mao（象棋の馬）", "マ", Enm駒属性.駒_持, new List<Cls跳能> { new Cls跳能(-1, 0, 1, Enm跳則.空, -1, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未),
                                                       new Cls跳能(-1, 0, 1, Enm跳則.空, -1,  1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未),
                                                       new Cls跳能( 0,-1, 1, Enm跳則.空, -1, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未),
                                                       new Cls跳能( 0,-1, 1, Enm跳則.空,  1, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未),
                                                       new Cls跳能( 0, 1, 1, Enm跳則.空,  -1, 1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未),
                                                       new Cls跳能( 0, 1, 1, Enm跳則.空,   1, 1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未),
                                                       new Cls跳能( 1,  0, 1, Enm跳則.空,  1, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未),
                                                       new Cls跳能( 1,  0, 1, Enm跳則.空,  1, 1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未),}, "MA", "", "", ""));
            // The same eight knight offsets reached in the other order: a diagonal 空 step, then an
            // orthogonal 空_彼 step. (-1,-1) + (-1,0) = (-2,-1) is the same end offset as Mao's
            // (-1,0) + (-1,-1), but the first group lands on a different square. The sums (-2,-1),
            // (-1,-2), (-2,1), (-1,2), (1,-2), (2,1), (1,2) and (2,-1) cover each knight offset
            // once.
            list.Add(new Cls駒基礎((Enm駒ID)69, Enm駒ID.未, "Moa（象棋の馬を45度回転）", "モ", Enm駒属性.駒_持, new List<Cls跳能> { new Cls跳能(-1, -1, 1, Enm跳則.空, -1, 0, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未),
                                                       new Cls跳能(-1, -1, 1, Enm跳則.空, 0, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未),
                                                       new Cls跳能(-1, 1, 1, Enm跳則.空, -1, 0, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未),
                                                       new Cls跳能(-1, 1, 1, Enm跳則.空, 0, 1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未),
                                                       new Cls跳能( 1, -1, 1, Enm跳則.空, 0, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未),
                                                       new Cls跳能( 1, 1, 1, Enm跳則.空, 1, 0, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未),
                                                       new Cls跳能( 1, 1, 1, Enm跳則.空,  0, 1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未),
                                                       new Cls跳能( 1, -1, 1, Enm跳則.空,  1, 0, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未),}, "MO", "", "", ""));
            // A single (0,0) record with rule 空_彼 and the raw cast (Enm駒属性)4114; this table gives
            // the entry no non-zero offsets.
            list.Add(new Cls駒基礎((Enm駒ID)70, Enm駒ID.未, "Friend", "響", (Enm駒属性)4114, new List<Cls跳能> { new Cls跳能(0, 0, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), }, "FR", "", "", ""));
            // Same single (0,0) 空_彼 record as Friend. Only the cast (Enm駒属性)8210, the name, the
            // display character and the trailing string differ.
            list.Add(new Cls駒基礎((Enm駒ID)71, Enm駒ID.未, "Orphan", "谺", (Enm駒属性)8210, new List<Cls跳能> { new Cls跳能(0, 0, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), }, "OR", "", "", ""));
            // A single (0,0) record, but with rule 空 instead of 空_彼, together with the cast
            // (Enm駒属性)32770.
            list.Add(new Cls駒基礎((Enm駒ID)72, Enm駒ID.未, "Imitator", "■", (Enm駒属性)32770, new List<Cls跳能> { new Cls跳能(0, 0, 1, Enm跳則.空, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), }, "IM", "", "", ""));
            // A single (0,0) record whose rule is Enm跳則.未 in all three groups, with the named
            // attribute 駒_持. From this entry through ID 81, every move list is this same single
            // all-未 record.
            list.Add(new Cls駒基礎((Enm駒ID)73, Enm駒ID.未, "Dummy", "偶", Enm駒属性.駒_持, new List<Cls跳能> { new Cls跳能(0, 0, 1, Enm跳則.未, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), }, "DU", "", "", ""));
            // IDs 74 to 76 share the cast (Enm駒属性)262162 and the all-未 record. They differ only in
            // name, display character and the trailing strings 'BPM', 'BF2' and 'BF3'.
            list.Add(new Cls駒基礎((Enm駒ID)74, Enm駒ID.未, "打詰禁止原型駒", "打", (Enm駒属性)262162, new List<Cls跳能> { new Cls跳能(0, 0, 1, Enm跳則.未, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), }, "BPM", "", "", ""));
            // The second of the three entries with cast 262162. It has its own ID, 75, so it does
            // not collide with the others in ToDictionary.
            list.Add(new Cls駒基礎((Enm駒ID)75, Enm駒ID.未, "同筋２現禁止原型駒", "仁", (Enm駒属性)262162, new List<Cls跳能> { new Cls跳能(0, 0, 1, Enm跳則.未, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), }, "BF2", "", "", ""));
            // The third entry with cast 262162. A new entry of this kind needs a 駒ID that no other
            // entry uses, because ToDictionary rejects a repeated key such as a second 76.
            list.Add(new Cls駒基礎((Enm駒ID)76, Enm駒ID.未, "同筋３現禁止原型駒", "杉", (Enm駒属性)262162, new List<Cls跳能> { new Cls跳能(0, 0, 1, Enm跳則.未, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), }, "BF3", "", "", ""));
            // Uses the cast (Enm駒属性)196626, while the four entries after it use 65554. All five
            // share the display character '面' and the all-未 record.
            list.Add(new Cls駒基礎((Enm駒ID)77, Enm駒ID.未, "カメレオン持駒/代表", "面", (Enm駒属性)196626, new List<Cls跳能> { new Cls跳能(0, 0, 1, Enm跳則.未, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), }, "CX", "", "", ""));
            // The key here is the named member Enm駒ID.Fa rather than a numeric cast, so its number
            // comes from the enum, not from this method. It must still differ from every other
            // key, including the casts 77 and 79 on either side, or ToDictionary throws.
            list.Add(new Cls駒基礎(Enm駒ID.Fa, Enm駒ID.未, "カメレオン盤駒１", "面", (Enm駒属性)65554, new List<Cls跳能> { new Cls跳能(0, 0, 1, Enm跳則.未, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), }, "CX1", "", "", ""));
            // Same shape as the entry with ID Enm駒ID.Fa, with ID 79 and trailing string 'CX2'.
            list.Add(new Cls駒基礎((Enm駒ID)79, Enm駒ID.未, "カメレオン盤駒２", "面", (Enm駒属性)65554, new List<Cls跳能> { new Cls跳能(0, 0, 1, Enm跳則.未, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), }, "CX2", "", "", ""));
            // Same shape again, with ID 80 and trailing string 'CX3'.
            list.Add(new Cls駒基礎((Enm駒ID)80, Enm駒ID.未, "カメレオン盤駒３", "面", (Enm駒属性)65554, new List<Cls跳能> { new Cls跳能(0, 0, 1, Enm跳則.未, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), }, "CX3", "", "", ""));
            // The last of the '面' group, with ID 81 and trailing string 'CX4'. The next entry's
            // cast jumps to 84.
            list.Add(new Cls駒基礎((Enm駒ID)81, Enm駒ID.未, "カメレオン盤駒４", "面", (Enm駒属性)65554, new List<Cls跳能> { new Cls跳能(0, 0, 1, Enm跳則.未, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), }, "CX4", "", "", ""));
            // At 89 records, the longest list in the table. It has one (0,0) record with rule 元,
            // eight unit leaps, and sixteen leaps onto the ring two squares out (5×5 = 25 squares
            // minus the inner 3×3 = 9). It ends with 8 × 8 = 64 two-group records. Each of these
            // starts with a single 彼 step in one of eight directions, then a single step in any of
            // the eight directions. Group two uses 空_彼, except in the one direction that undoes
            // group one, which uses 元; for example, (-1,0) followed by (1,0) sums to (0,0).
            list.Add(new Cls駒基礎((Enm駒ID)84, Enm駒ID.未, "獅子（中将棋）", "獅", Enm駒属性.駒_持, new List<Cls跳能> { new Cls跳能(0, 0, 1, Enm跳則.元, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                        new Cls跳能(-1, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能(-1,  0, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能(-1,  1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                        new Cls跳能( 0, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 0,  1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                        new Cls跳能( 1, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 1,  0, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 1, 1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                        new Cls跳能(-2, -2, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能(-2, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能(-2,  0, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能(-2,  1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能(-2,  2, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                        new Cls跳能(-1, -2, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能(-1,  2, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                        new Cls跳能( 0, -2, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 0,  2, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                        new Cls跳能( 1, -2, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 1,  2, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                        new Cls跳能( 2, -2, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 2,  -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 2,  0, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 2,  1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 2,  2, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                        new Cls跳能(-1, -1, 1, Enm跳則.彼,  -1, -1,1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未), new Cls跳能(-1, -1, 1, Enm跳則.彼,  -1,  0,1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未), new Cls跳能(-1, -1, 1, Enm跳則.彼,  -1,  1,1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未),
                                                        new Cls跳能(-1, -1, 1, Enm跳則.彼,   0, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未), new Cls跳能(-1, -1, 1, Enm跳則.彼,   0,  1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未),
                                                        new Cls跳能(-1, -1, 1, Enm跳則.彼,   1, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未), new Cls跳能(-1, -1, 1, Enm跳則.彼,   1,  0, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未), new Cls跳能(-1,  -1, 1, Enm跳則.彼,   1, 1, 1, Enm跳則.元, 0, 0, 0, Enm跳則.未),
                                                        new Cls跳能(-1, 0, 1, Enm跳則.彼,   -1, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未), new Cls跳能(-1, 0, 1, Enm跳則.彼,   -1,  0, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未), new Cls跳能(-1, 0, 1, Enm跳則.彼,   -1,  1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未),
                                                        new Cls跳能(-1, 0, 1, Enm跳則.彼,    0, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未), new Cls跳能(-1, 0, 1, Enm跳則.彼,    0,  1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未),
                                                        new Cls跳能(-1, 0, 1, Enm跳則.彼,    1, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未), new Cls跳能(-1, 0, 1, Enm跳則.彼,    1,  0, 1, Enm跳則.元, 0, 0, 0, Enm跳則.未), new Cls跳能(-1,  0, 1, Enm跳則.彼,    1, 1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未),
                                                        new Cls跳能(-1, 1, 1, Enm跳則.彼,   -1, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未), new Cls跳能(-1, 1, 1, Enm跳則.彼,   -1,  0, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未), new Cls跳能(-1, 1, 1, Enm跳則.彼,   -1,  1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未),
                                                        new Cls跳能(-1, 1, 1, Enm跳則.彼,    0, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未), new Cls跳能(-1, 1, 1, Enm跳則.彼,    0,  1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未),
                                                        new Cls跳能(-1, 1, 1, Enm跳則.彼,    1, -1, 1, Enm跳則.元, 0, 0, 0, Enm跳則.未), new Cls跳能(-1, 1, 1, Enm跳則.彼,    1,  0, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未), new Cls跳能(-1,  1, 1, Enm跳則.彼,    1, 1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未),
                                                        new Cls跳能( 0, -1, 1, Enm跳則.彼,   -1, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未), new Cls跳能( 0, -1, 1, Enm跳則.彼,    -1,  0,1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未), new Cls跳能( 0, -1, 1, Enm跳則.彼,    -1,  1,1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未),
                                                        new Cls跳能( 0, -1, 1, Enm跳則.彼,    0, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未), new Cls跳能( 0, -1, 1, Enm跳則.彼,    0,  1, 1, Enm跳則.元, 0, 0, 0, Enm跳則.未),
                                                        new Cls跳能( 0, -1, 1, Enm跳則.彼,    1, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未), new Cls跳能( 0, -1, 1, Enm跳則.彼,    1,  0, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未), new Cls跳能( 0,  -1, 1, Enm跳則.彼,    1, 1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未),
                                                        new Cls跳能( 0, 1, 1, Enm跳則.彼,   -1, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未), new Cls跳能( 0, 1, 1, Enm跳則.彼,    -1,  0, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未), new Cls跳能( 0, 1, 1, Enm跳則.彼,    -1,  1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未),
                                                        new Cls跳能( 0, 1, 1, Enm跳則.彼,    0, -1, 1, Enm跳則.元, 0, 0, 0, Enm跳則.未), new Cls跳能( 0, 1, 1, Enm跳則.彼,    0,  1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未),
                                                        new Cls跳能( 0, 1, 1, Enm跳則.彼,    1, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未), new Cls跳能( 0, 1, 1, Enm跳則.彼,    1,  0, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未), new Cls跳能( 0,  1, 1, Enm跳則.彼,    1, 1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未),
                                                        new Cls跳能( 1, -1, 1, Enm跳則.彼,   -1, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未), new Cls跳能( 1, -1, 1, Enm跳則.彼,    -1,  0, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未), new Cls跳能( 1, -1, 1, Enm跳則.彼,    -1,  1, 1, Enm跳則.元, 0, 0, 0, Enm跳則.未),
                                                        new Cls跳能( 1, -1, 1, Enm跳則.彼,    0, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未), new Cls跳能( 1, -1, 1, Enm跳則.彼,    0,  1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未),
                                                        new Cls跳能( 1, -1, 1, Enm跳則.彼,    1, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未), new Cls跳能( 1, -1, 1, Enm跳則.彼,    1,  0, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未), new Cls跳能( 1,  -1, 1, Enm跳則.彼,    1, 1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未),
                                                        new Cls跳能( 1, 0, 1, Enm跳則.彼,   -1, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未), new Cls跳能( 1, 0, 1, Enm跳則.彼,    -1,  0, 1, Enm跳則.元, 0, 0, 0, Enm跳則.未), new Cls跳能( 1, 0, 1, Enm跳則.彼,    -1,  1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未),
                                                        new Cls跳能( 1, 0, 1, Enm跳則.彼,    0, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未), new Cls跳能( 1, 0, 1, Enm跳則.彼,    0,  1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未),
                                                        new Cls跳能( 1, 0, 1, Enm跳則.彼,    1, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未), new Cls跳能( 1, 0, 1, Enm跳則.彼,    1,  0, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未), new Cls跳能( 1,  0, 1, Enm跳則.彼,    1, 1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未),
                                                        new Cls跳能( 1, 1, 1, Enm跳則.彼,   -1, -1, 1, Enm跳則.元, 0, 0, 0, Enm跳則.未), new Cls跳能( 1, 1, 1, Enm跳則.彼,    -1,  0, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未), new Cls跳能( 1, 1, 1, Enm跳則.彼,    -1,  1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未),
                                                        new Cls跳能( 1, 1, 1, Enm跳則.彼,    0, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未), new Cls跳能( 1, 1, 1, Enm跳則.彼,    0,  1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未),
                                                        new Cls跳能( 1, 1, 1, Enm跳則.彼,    1, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未), new Cls跳能( 1, 1, 1, Enm跳則.彼,    1,  0, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未), new Cls跳能( 1,  1, 1, Enm跳則.彼,    1, 1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未),}, "SS", "", "", ""));
            // Seven single steps: the eight unit directions minus (0,1). The second ID, 96, is the
            // key of a later entry, and the attribute is 駒_成_持. IDs 85 to 95 all pair 駒_成_持 with
            // such a second ID, except 92, which has Enm駒ID.未 and 駒_持. This method does not check
            // that a second ID exists as a key, so renumbering an entry means updating every entry
            // that names it.
            list.Add(new Cls駒基礎((Enm駒ID)85, (Enm駒ID)96, "酔象（中将棋）", "象", Enm駒属性.駒_成_持, new List<Cls跳能> { new Cls跳能(-1, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能(-1,  0, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能(-1,  1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                        new Cls跳能( 0, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 1, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                        new Cls跳能( 1,  0, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 1,  1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),}, "SZ", "", "", ""));
            // Eight single-count records: the four diagonal unit steps plus the orthogonal
            // two-square leaps (±2,0) and (0,±2), with no orthogonal one-steps. Its second ID,
            // 111, names the second 獅子 entry further down.
            list.Add(new Cls駒基礎((Enm駒ID)86, (Enm駒ID)111, "麒麟（中将棋）", "麒", Enm駒属性.駒_成_持, new List<Cls跳能> { new Cls跳能(-2, 0, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                        new Cls跳能(-1, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能(-1, 1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                        new Cls跳能( 0, -2, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 0, 2, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                        new Cls跳能( 1, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 1, 1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                        new Cls跳能( 2, 0, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),}, "KR", "", "", ""));
            // Eight records: the four orthogonal one-steps plus the diagonal two-square leaps
            // (±2,±2), the reverse of the pattern in ID 86. The second ID is 112.
            list.Add(new Cls駒基礎((Enm駒ID)87, (Enm駒ID)112, "鳳凰（中将棋）", "鳳", Enm駒属性.駒_成_持, new List<Cls跳能> { new Cls跳能(-2, -2, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                        new Cls跳能(-2, 2, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                        new Cls跳能(-1, 0, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                        new Cls跳能( 0, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),  new Cls跳能( 0,  1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                        new Cls跳能( 1, 0, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                        new Cls跳能( 2,  -2, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), 
                                                        new Cls跳能( 2,  2, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                        }, "HO", "", "", ""));
            // Seven single steps: the eight unit directions minus (0,-1), mirroring ID 85, which
            // leaves out (0,1). The second ID is 97.
            list.Add(new Cls駒基礎((Enm駒ID)88, (Enm駒ID)97, "盲虎（中将棋）", "虎", Enm駒属性.駒_成_持, new List<Cls跳能> { new Cls跳能(-1, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能(-1,  0, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能(-1,  1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                                             new Cls跳能( 0, 1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 1, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 1, 0, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                                             new Cls跳能( 1, 1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),}, "MK", "", "", ""));
            // Four single steps: (-1,-1), (0,-1), (1,-1) and (0,1). The second ID is 118.
            list.Add(new Cls駒基礎((Enm駒ID)89, (Enm駒ID)118, "銅将（中将棋）", "銅", Enm駒属性.駒_成_持, new List<Cls跳能> { new Cls跳能(-1, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能(0,  -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                                             new Cls跳能( 0, 1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 1, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),}, "DO", "", "", ""));
            // Six single steps: every unit direction except (-1,0) and (1,0). The second ID is
            // 116.
            list.Add(new Cls駒基礎((Enm駒ID)90, (Enm駒ID)116, "猛豹（中将棋）", "豹", Enm駒属性.駒_成_持, new List<Cls跳能> { new Cls跳能(-1, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能(-1,  1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), 
                                                                             new Cls跳能( 0, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 0, 1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                                             new Cls跳能( 1, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 1, 1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),}, "MH", "", "", ""));
            // Two single steps, (0,-1) and (0,1). The second ID is 119.
            list.Add(new Cls駒基礎((Enm駒ID)91, (Enm駒ID)119, "仲人（中将棋）", "仲", Enm駒属性.駒_成_持, new List<Cls跳能> { new Cls跳能(0, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能(0, 1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), }, "CN", "", "", ""));
            // Eight riders at Int32.MaxValue with rule 空_彼, the same move list as Queen. It is the
            // only entry in the 85–95 run with Enm駒ID.未 as its second ID and 駒_持 as its attribute.
            // ID 112 repeats this list.
            list.Add(new Cls駒基礎((Enm駒ID)92, Enm駒ID.未, "奔王（中将棋）", "奔", Enm駒属性.駒_持, new List<Cls跳能> { new Cls跳能(-1, -1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能(-1,  0, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能(-1,  1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                               new Cls跳能( 0, -1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 0, 1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                               new Cls跳能( 1, -1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 1, 0, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 1, 1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),}, "HN", "", "", ""));
            // Single steps on (±1,0) and Int32.MaxValue riders on (0,±1). The second ID is 100,
            // and ID 117 repeats this list.
            list.Add(new Cls駒基礎((Enm駒ID)93, (Enm駒ID)100, "竪行（中将棋）", "竪", Enm駒属性.駒_成_持, new List<Cls跳能> { new Cls跳能(-1, 0, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 1, 0, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                               new Cls跳能( 0, -1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 0, 1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),}, "JG", "", "", ""));
            // ID 93's list with the axes swapped: single steps on (0,±1) and Int32.MaxValue on
            // (±1,0). The second ID is 101, and ID 118 repeats this list.
            list.Add(new Cls駒基礎((Enm駒ID)94, (Enm駒ID)101, "横行（中将棋）", "横", Enm駒属性.駒_成_持, new List<Cls跳能> { new Cls跳能(0, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 0, 1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                               new Cls跳能(-1, 0, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 1, 0, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),}, "OG", "", "", ""));
            // Two records, (0,-1) and (0,1), both at Int32.MaxValue. The second ID is 102.
            list.Add(new Cls駒基礎((Enm駒ID)95, (Enm駒ID)102, "反車（中将棋）", "反", Enm駒属性.駒_成_持, new List<Cls跳能> { new Cls跳能(0, -1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                                                    new Cls跳能(0, 1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),}, "HE", "", "", ""));
            // The entries from here to ID 103 are the ones named as second IDs above; this one,
            // 96, is named by 85. Its list is all eight unit steps, ID 85's list plus (0,1). With
            // 駒_持 and Enm駒ID.未 it names no entry itself.
            list.Add(new Cls駒基礎((Enm駒ID)96, Enm駒ID.未, "太子（中将棋、酔象の成駒）", "太", Enm駒属性.駒_持, new List<Cls跳能> { new Cls跳能(-1, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能(-1,  0, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能(-1,  1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                               new Cls跳能( 0, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 0, 1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                               new Cls跳能( 1, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 1, 0, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 1, 1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),}, "TS", "", "", ""));
            // Named by ID 88. Eight records: single steps on the four diagonals and on (±1,0),
            // plus Int32.MaxValue riders on (0,±1).
            list.Add(new Cls駒基礎((Enm駒ID)97, Enm駒ID.未, "飛鹿（中将棋、盲虎の成駒）", "鹿", Enm駒属性.駒_持, new List<Cls跳能> { new Cls跳能(-1, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能(-1,  1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                               new Cls跳能( 1, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 1, 1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能(-1, 0, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 1, 0, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                               new Cls跳能( 0, -1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 0, 1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),}, "HR", "", "", ""));
            // Named by ID 108. Fourteen records: Int32.MaxValue riders on (-1,1), (-1,0), (0,±1),
            // (1,0) and (1,1). Each of the diagonals (-1,-1) and (1,-1) instead gets a one-step, a
            // two-square leap and two pairs that begin with a 彼 step. The pair that continues the
            // same way uses 空_彼; the pair that steps back, for example (-1,-1) then (1,1), uses 元,
            // the same split as in ID 84.
            list.Add(new Cls駒基礎((Enm駒ID)98, Enm駒ID.未, "飛鷲（中将棋、龍王の成駒）", "鷲", Enm駒属性.駒_持, new List<Cls跳能> { new Cls跳能(-1, 1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                               new Cls跳能(-1, 0, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                               new Cls跳能(-1, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                               new Cls跳能(-2,  -2, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), 
                                                               new Cls跳能(-1, -1, 1, Enm跳則.彼,  -1, -1,1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未),
                                                               new Cls跳能(-1, -1, 1, Enm跳則.彼,   1,  1,1, Enm跳則.元, 0, 0, 0, Enm跳則.未),
                                                               new Cls跳能( 0, -1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 0, 1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                               new Cls跳能( 1, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                               new Cls跳能(  2, -2, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), 
                                                               new Cls跳能( 1, -1, 1, Enm跳則.彼,   1, -1,1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未), 
                                                               new Cls跳能( 1, -1, 1, Enm跳則.彼,  -1,  1,1, Enm跳則.元, 0, 0, 0, Enm跳則.未), 
                                                                new Cls跳能( 1, 0, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                                new Cls跳能( 1, 1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),          
                                                               }, "HJ", "", "", ""));
            // Named by ID 109. Eleven records: Int32.MaxValue riders on seven unit directions. The
            // direction (0,-1) instead gets a one-step, a (0,-2) leap and two pairs that begin
            // with 彼: one continues along (0,-1) with 空_彼 and one returns along (0,1) with 元. This
            // is the limited-direction treatment of ID 98, applied to the single direction (0,-1).
            list.Add(new Cls駒基礎((Enm駒ID)99, Enm駒ID.未, "角鷹（中将棋、龍馬の成駒）", "鷹", Enm駒属性.駒_持, new List<Cls跳能> { new Cls跳能(-1, -1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                               new Cls跳能(-1, 0, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                               new Cls跳能(-1, 1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                               new Cls跳能( 0, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), 
                                                               new Cls跳能(  0, -2, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), 
                                                               new Cls跳能( 0, -1, 1, Enm跳則.彼,   0, -1,1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未),
                                                               new Cls跳能( 0, -1, 1, Enm跳則.彼,   0,  1,1, Enm跳則.元, 0, 0, 0, Enm跳則.未),
                                                                new Cls跳能( 0, 1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                               new Cls跳能( 1, -1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                               new Cls跳能( 1, 0, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                               new Cls跳能( 1, 1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未)          
                                                               }, "TK", "", "", ""));
            // Named by ID 93. Six Int32.MaxValue riders: the four diagonals plus (0,±1).
            list.Add(new Cls駒基礎((Enm駒ID)100, Enm駒ID.未, "飛牛（中将棋、竪行の成駒）", "牛", Enm駒属性.駒_持, new List<Cls跳能> { new Cls跳能(-1, -1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                               new Cls跳能(-1,  1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                               new Cls跳能( 0, -1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 0, 1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                               new Cls跳能( 1, -1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 1, 1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                               }, "HG", "", "", ""));
            // Named by ID 94. Six Int32.MaxValue riders: every unit direction except (0,±1).
            list.Add(new Cls駒基礎((Enm駒ID)101, Enm駒ID.未, "奔猪（中将棋、横行の成駒）", "猪", Enm駒属性.駒_持, new List<Cls跳能> { new Cls跳能(-1, -1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                               new Cls跳能(-1,  0, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能(-1,  1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                               new Cls跳能( 1, -1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 1, 0, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 1, 1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),}, "HC", "", "", ""));
            // Named by ID 95. Four Int32.MaxValue riders: (0,±1), (-1,1) and (1,1).
            list.Add(new Cls駒基礎((Enm駒ID)102, Enm駒ID.未, "鯨鯢（中将棋、反車の成駒）", "鯨", Enm駒属性.駒_持, new List<Cls跳能> { new Cls跳能(-1, 1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                               new Cls跳能(0, -1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能(0, 1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                               new Cls跳能(1, 1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                               }, "KG", "", "", ""));
            // Named by ID 110. Four Int32.MaxValue riders: (0,±1), (-1,-1) and (1,-1). This is ID
            // 102's list with the diagonal pair flipped to a negative second offset.
            list.Add(new Cls駒基礎((Enm駒ID)103, Enm駒ID.未, "白駒（中将棋、香車の成駒）", "駒", Enm駒属性.駒_持, new List<Cls跳能> { new Cls跳能(-1, -1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                               new Cls跳能(0, -1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能(0, 1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                               new Cls跳能(1, -1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                               }, "HK", "", "", ""));
            // Starts a second run, IDs 104 to 110, of 駒_成_持 entries that name other entries. This
            // one names 113, and its list is the four orthogonal Int32.MaxValue riders.
            list.Add(new Cls駒基礎((Enm駒ID)104, (Enm駒ID)113, "飛車（中将棋）", "飛", Enm駒属性.駒_成_持, new List<Cls跳能> { new Cls跳能(-1, 0, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), 
                                                               new Cls跳能(0, -1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能(0, 1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                               new Cls跳能(1, 0, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),}, "CHI", "", "", ""));
            // Four diagonal Int32.MaxValue riders. The second ID is 114.
            list.Add(new Cls駒基礎((Enm駒ID)105, (Enm駒ID)114, "角行（中将棋）", "角", Enm駒属性.駒_成_持, new List<Cls跳能> { new Cls跳能(-1, -1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                               new Cls跳能(-1, 1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                               new Cls跳能( 1, -1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 1, 1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),}, "CKA", "", "", ""));
            // Six single steps: every unit direction except (-1,1) and (1,1). The second ID is
            // 115.
            list.Add(new Cls駒基礎((Enm駒ID)106, (Enm駒ID)115, "金将（中将棋）", "金", Enm駒属性.駒_成_持, new List<Cls跳能> { new Cls跳能(-1, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能(-1, 0, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                               new Cls跳能( 0, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 0, 1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                               new Cls跳能( 1, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 1, 0, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),}, "CKI", "", "", ""));
            // Five single steps: the four diagonals and (0,-1). The second ID is 117.
            list.Add(new Cls駒基礎((Enm駒ID)107, (Enm駒ID)117, "銀将（中将棋）", "銀", Enm駒属性.駒_成_持, new List<Cls跳能> { new Cls跳能(-1, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                               new Cls跳能(-1, 1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                               new Cls跳能( 0, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                               new Cls跳能( 1, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 1, 1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),}, "CGI", "", "", ""));
            // Eight records: diagonal one-steps plus orthogonal Int32.MaxValue riders. Its second
            // ID, 98, names an entry that appears earlier in the list. Position does not matter
            // here, because the result is a dictionary looked up by key.
            list.Add(new Cls駒基礎((Enm駒ID)108, (Enm駒ID)98, "龍王（中将棋）", "龍", Enm駒属性.駒_成_持, new List<Cls跳能> { new Cls跳能(-1, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), 
                                                                                    new Cls跳能(-1, 1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                                                    new Cls跳能( 1, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 1, 1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                                                    new Cls跳能(-1, 0, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                               new Cls跳能( 0, -1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 0, 1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                               new Cls跳能( 1, 0, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),}, "CRY", "", "", ""));
            // Eight records: orthogonal one-steps plus diagonal Int32.MaxValue riders, the reverse
            // of ID 108's list. The second ID is 99.
            list.Add(new Cls駒基礎((Enm駒ID)109, (Enm駒ID)99, "龍馬（中将棋）", "馬", Enm駒属性.駒_成_持, new List<Cls跳能> { new Cls跳能(-1, 0, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                               new Cls跳能(0, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能(0, 1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                               new Cls跳能(1, 0, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                               new Cls跳能(-1, -1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                               new Cls跳能(-1, 1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                               new Cls跳能( 1, -1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 1, 1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),}, "CUM", "", "", ""));
            // A single (0,-1) record at Int32.MaxValue. The second ID is 103.
            list.Add(new Cls駒基礎((Enm駒ID)110, (Enm駒ID)103, "香車（中将棋）", "香", Enm駒属性.駒_成_持, new List<Cls跳能> { new Cls跳能(0, -1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),}, "CKY", "", "", ""));
            // Named by ID 86. Its move list has the same layout as ID 84's, 89 records in all. It
            // holds the (0,0) 元 record, eight one-steps and sixteen two-square leaps. It also
            // holds 64 pairs that begin with 彼, where the eight pairs that step straight back use
            // 元. Only the ID, display character and trailing string 'PSS' differ from ID 84, so an
            // edit to either move list has to be repeated by hand in the other to keep them alike.
            list.Add(new Cls駒基礎((Enm駒ID)111, Enm駒ID.未, "獅子（中将棋、麒麟の成駒）", "師", Enm駒属性.駒_持, new List<Cls跳能> { new Cls跳能(0, 0, 1, Enm跳則.元, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                        new Cls跳能(-1, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能(-1,  0, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能(-1,  1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                        new Cls跳能( 0, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 0,  1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                        new Cls跳能( 1, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 1,  0, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 1, 1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                        new Cls跳能(-2, -2, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能(-2, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能(-2,  0, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能(-2,  1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能(-2,  2, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                        new Cls跳能(-1, -2, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能(-1,  2, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                        new Cls跳能( 0, -2, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 0,  2, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                        new Cls跳能( 1, -2, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 1,  2, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                        new Cls跳能( 2, -2, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 2,  -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 2,  0, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 2,  1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 2,  2, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                        new Cls跳能(-1, -1, 1, Enm跳則.彼,  -1, -1,1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未), new Cls跳能(-1, -1, 1, Enm跳則.彼,  -1,  0,1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未), new Cls跳能(-1, -1, 1, Enm跳則.彼,  -1,  1,1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未), 
                                                        new Cls跳能(-1, -1, 1, Enm跳則.彼,   0, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未), new Cls跳能(-1, -1, 1, Enm跳則.彼,   0,  1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未), 
                                                        new Cls跳能(-1, -1, 1, Enm跳則.彼,   1, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未), new Cls跳能(-1, -1, 1, Enm跳則.彼,   1,  0, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未), new Cls跳能(-1,  -1, 1, Enm跳則.彼,   1, 1, 1, Enm跳則.元, 0, 0, 0, Enm跳則.未),
                                                        new Cls跳能(-1, 0, 1, Enm跳則.彼,   -1, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未),
                                                        new Cls跳能(-1, 0, 1, Enm跳則.彼,   -1,  0, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未), 
                                                        new Cls跳能(-1, 0, 1, Enm跳則.彼,   -1,  1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未),
                                                        new Cls跳能(-1, 0, 1, Enm跳則.彼,    0, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未), new Cls跳能(-1, 0, 1, Enm跳則.彼,    0,  1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未),
                                                        new Cls跳能(-1, 0, 1, Enm跳則.彼,    1, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未), 
                                                        new Cls跳能(-1, 0, 1, Enm跳則.彼,    1,  0, 1, Enm跳則.元, 0, 0, 0, Enm跳則.未),
                                                        new Cls跳能(-1, 0, 1, Enm跳則.彼,    1,  1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未),
                                                        new Cls跳能(-1, 1, 1, Enm跳則.彼,   -1, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未), new Cls跳能(-1, 1, 1, Enm跳則.彼,   -1,  0, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未), 
                                                        new Cls跳能(-1, 1, 1, Enm跳則.彼,    -1,  1,1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未),
                                                        new Cls跳能(-1, 1, 1, Enm跳則.彼,    0, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未), new Cls跳能(-1, 1, 1, Enm跳則.彼,    0,  1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未), 
                                                        new Cls跳能(-1, 1, 1, Enm跳則.彼,    1, -1, 1, Enm跳則.元, 0, 0, 0, Enm跳則.未), new Cls跳能(-1, 1, 1, Enm跳則.彼,    1,  0, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未), new Cls跳能(-1,  1, 1, Enm跳則.彼,    1, 1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未),
                                                        new Cls跳能( 0, -1, 1, Enm跳則.彼,   -1, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未), new Cls跳能( 0, -1, 1, Enm跳則.彼,    -1,  0,1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未), new Cls跳能( 0, -1, 1, Enm跳則.彼,    -1,  1,1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未),
                                                        new Cls跳能( 0, -1, 1, Enm跳則.彼,    0, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未), new Cls跳能( 0, -1, 1, Enm跳則.彼,    0,  1, 1, Enm跳則.元, 0, 0, 0, Enm跳則.未), 
                                                        new Cls跳能( 0, -1, 1, Enm跳則.彼,    1, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未), new Cls跳能( 0, -1, 1, Enm跳則.彼,    1,  0, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未), new Cls跳能( 0,  -1, 1, Enm跳則.彼,    1, 1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未),
                                                        new Cls跳能( 0, 1, 1, Enm跳則.彼,   -1, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未), new Cls跳能( 0, 1, 1, Enm跳則.彼,    -1,  0, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未), new Cls跳能( 0, 1, 1, Enm跳則.彼,    -1,  1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未),
                                                        new Cls跳能( 0, 1, 1, Enm跳則.彼,    0, -1, 1, Enm跳則.元, 0, 0, 0, Enm跳則.未),  new Cls跳能( 0, 1, 1, Enm跳則.彼,    0,  1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未),
                                                        new Cls跳能( 0, 1, 1, Enm跳則.彼,    1, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未), new Cls跳能( 0, 1, 1, Enm跳則.彼,    1,  0, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未), new Cls跳能( 0,  1, 1, Enm跳則.彼,    1, 1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未),
                                                        new Cls跳能( 1, -1, 1, Enm跳則.彼,   -1, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未), new Cls跳能( 1, -1, 1, Enm跳則.彼,    -1,  0, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未), new Cls跳能( 1, -1, 1, Enm跳則.彼,    -1,  1, 1, Enm跳則.元, 0, 0, 0, Enm跳則.未),
                                                        new Cls跳能( 1, -1, 1, Enm跳則.彼,    0, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未), new Cls跳能( 1, -1, 1, Enm跳則.彼,    0,  1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未), 
                                                        new Cls跳能( 1, -1, 1, Enm跳則.彼,    1, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未), new Cls跳能( 1, -1, 1, Enm跳則.彼,    1,  0, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未), new Cls跳能( 1,  -1, 1, Enm跳則.彼,    1, 1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未),
                                                        new Cls跳能( 1, 0, 1, Enm跳則.彼,   -1, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未), new Cls跳能( 1, 0, 1, Enm跳則.彼,    -1,  0, 1, Enm跳則.元, 0, 0, 0, Enm跳則.未), new Cls跳能( 1, 0, 1, Enm跳則.彼,    -1,  1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未), 
                                                        new Cls跳能( 1, 0, 1, Enm跳則.彼,    0, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未), new Cls跳能( 1, 0, 1, Enm跳則.彼,    0,  1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未), 
                                                        new Cls跳能( 1, 0, 1, Enm跳則.彼,    1, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未), new Cls跳能( 1, 0, 1, Enm跳則.彼,    1,  0, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未), new Cls跳能( 1,  0, 1, Enm跳則.彼,    1, 1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未),
                                                        new Cls跳能( 1, 1, 1, Enm跳則.彼,   -1, -1, 1, Enm跳則.元, 0, 0, 0, Enm跳則.未), new Cls跳能( 1, 1, 1, Enm跳則.彼,    -1,  0, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未), new Cls跳能( 1, 1, 1, Enm跳則.彼,    -1,  1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未), 
                                                        new Cls跳能( 1, 1, 1, Enm跳則.彼,    0, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未), new Cls跳能( 1, 1, 1, Enm跳則.彼,    0,  1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未), 
                                                        new Cls跳能( 1, 1, 1, Enm跳則.彼,    1, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未), new Cls跳能( 1, 1, 1, Enm跳則.彼,    1,  0, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未), new Cls跳能( 1,  1, 1, Enm跳則.彼,    1, 1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未),
                        }, "PSS", "", "", ""));
            // Named by ID 87. Eight Int32.MaxValue riders, the same list as ID 92.
            list.Add(new Cls駒基礎((Enm駒ID)112, Enm駒ID.未, "奔王（中将棋、鳳凰の成駒）", "本", Enm駒属性.駒_持, new List<Cls跳能> { new Cls跳能(-1, -1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能(-1,  0, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能(-1,  1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                               new Cls跳能( 0, -1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 0, 1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                               new Cls跳能( 1, -1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 1, 0, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 1, 1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),}, "PHO", "", "", ""));
            // Named by ID 104. The same eight records as ID 108: diagonal one-steps plus
            // orthogonal riders. The wide gap before the first record is layout only.
            list.Add(new Cls駒基礎((Enm駒ID)113, Enm駒ID.未, "龍王（中将棋、飛車の成駒）", "リ", Enm駒属性.駒_持, new List<Cls跳能> {                                                                                    new Cls跳能(-1, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), 
                                                                                    new Cls跳能(-1, 1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                                                    new Cls跳能( 1, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 1, 1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                                                    new Cls跳能(-1, 0, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                               new Cls跳能( 0, -1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 0, 1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                               new Cls跳能( 1, 0, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),}, "PRY", "", "", ""));
            // Named by ID 105. The same list as ID 109: orthogonal one-steps plus diagonal riders.
            list.Add(new Cls駒基礎((Enm駒ID)114, Enm駒ID.未, "龍馬（中将棋、角行の成駒）", "マ", Enm駒属性.駒_持, new List<Cls跳能> { new Cls跳能(-1, 0, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                               new Cls跳能(0, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能(0, 1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                               new Cls跳能(1, 0, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                               new Cls跳能(-1, -1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                               new Cls跳能(-1, 1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                               new Cls跳能( 1, -1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 1, 1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),}, "PUM", "", "", ""));
            // Named by ID 106. The four orthogonal riders, as in ID 104.
            list.Add(new Cls駒基礎((Enm駒ID)115, Enm駒ID.未, "飛車（中将棋、金将の成駒）", "ヒ", Enm駒属性.駒_持, new List<Cls跳能> { new Cls跳能(-1, 0, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), 
                                                               new Cls跳能(0, -1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能(0, 1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                               new Cls跳能(1, 0, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),}, "PHI", "", "", ""));
            // Named by ID 90. The four diagonal riders, as in ID 105.
            list.Add(new Cls駒基礎((Enm駒ID)116, Enm駒ID.未, "角行（中将棋、猛豹の成駒）", "ク", Enm駒属性.駒_持, new List<Cls跳能> { new Cls跳能(-1, -1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                               new Cls跳能(-1, 1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                               new Cls跳能( 1, -1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 1, 1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),}, "PKA", "", "", ""));
            // Named by ID 107. The same list as ID 93: single steps on (±1,0) and riders on
            // (0,±1).
            list.Add(new Cls駒基礎((Enm駒ID)117, Enm駒ID.未, "竪行（中将棋、銀将の成駒）", "立", Enm駒属性.駒_持, new List<Cls跳能> { new Cls跳能(-1, 0, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 1, 0, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                               new Cls跳能( 0, -1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 0, 1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),}, "PJG", "", "", ""));
            // Named by ID 89. The same list as ID 94: single steps on (0,±1) and riders on (±1,0).
            list.Add(new Cls駒基礎((Enm駒ID)118, Enm駒ID.未, "横行（中将棋、銅将の成駒）", "黄", Enm駒属性.駒_持, new List<Cls跳能> { new Cls跳能(0, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 0, 1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                               new Cls跳能(-1, 0, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 1, 0, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),}, "POG", "", "", ""));
            // Named by ID 91. Seven single steps without (0,1), the same offsets as ID 85, but
            // with Enm駒ID.未 and 駒_持, so this entry names no other entry.
            list.Add(new Cls駒基礎((Enm駒ID)119, Enm駒ID.未, "酔象（中将棋、仲人の成駒）", "豕", Enm駒属性.駒_持, new List<Cls跳能> { new Cls跳能(-1, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能(-1,  0, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能(-1,  1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                               new Cls跳能( 0, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                               new Cls跳能( 1, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 1, 0, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 1, 1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),}, "PSZ", "", "", ""));
            // The first appended entry with the named attribute 駒_王. Its list is all eight unit
            // single steps.
            list.Add(new Cls駒基礎((Enm駒ID)120, Enm駒ID.未, "鵬（禽将棋の王）", "鵬", Enm駒属性.駒_王, new List<Cls跳能> { new Cls跳能(-1, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能(-1,  0, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能(-1,  1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                               new Cls跳能( 0, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 0, 1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                               new Cls跳能( 1, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 1, 0, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 1, 1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),}, "THO", "", "", ""));
            // Six single steps: the four diagonals plus (0,±1).
            list.Add(new Cls駒基礎((Enm駒ID)121, Enm駒ID.未, "鶴（禽将棋）", "鶴", Enm駒属性.駒_持, new List<Cls跳能> { new Cls跳能(-1, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能(-1, 1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                               new Cls跳能( 0, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 0, 1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                               new Cls跳能( 1, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 1, 1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),}, "TTR", "", "", ""));
            // Three records: single steps on (-1,1) and (1,1), plus a (0,-2) leap.
            list.Add(new Cls駒基礎((Enm駒ID)122, Enm駒ID.未, "雉（禽将棋）", "雉", Enm駒属性.駒_持, new List<Cls跳能> { new Cls跳能(-1, 1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                               new Cls跳能(0, -2, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                               new Cls跳能( 1, 1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),}, "TKJ", "", "", ""));
            // Three records: a (1,1) single step and Int32.MaxValue riders on (-1,1) and (0,-1).
            // ID 124 is this list with the first offset negated.
            list.Add(new Cls駒基礎((Enm駒ID)123, Enm駒ID.未, "享（禽将棋、左鶉）", "享", Enm駒属性.駒_持, new List<Cls跳能> { new Cls跳能(1, 1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                               new Cls跳能(-1, 1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                               new Cls跳能(0, -1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),}, "TLU", "", "", ""));
            // ID 123 mirrored by negating each first offset. The single step moves to (-1,1), the
            // diagonal rider to (1,1), and (0,-1) stays a rider.
            list.Add(new Cls駒基礎((Enm駒ID)124, Enm駒ID.未, "鳥（禽将棋、右鶉）", "鳥", Enm駒属性.駒_持, new List<Cls跳能> { new Cls跳能(-1, 1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), 
                                                               new Cls跳能(0, -1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                               new Cls跳能(1, 1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),}, "TRU", "", "", ""));
            // Seven single steps without (0,1), the same offsets as ID 85. The second ID is 126,
            // with attribute 駒_成_持.
            list.Add(new Cls駒基礎((Enm駒ID)125, (Enm駒ID)126, "鷹（禽将棋）", "鷹", Enm駒属性.駒_成_持, new List<Cls跳能> { new Cls跳能(-1, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能(-1, 0, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                               new Cls跳能(-1, 1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                               new Cls跳能( 0, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                               new Cls跳能( 1, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 1, 0, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 1, 1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),}, "TTK", "", "", ""));
            // Named by ID 125. It uses 駒_生_持, not the 駒_持 used by the targets of IDs 85 to 110.
            // The eight records use three counts: 1 on (-1,0), (0,-1) and (1,0); 2 on (-1,1) and
            // (1,1); and Int32.MaxValue on (-1,-1), (0,1) and (1,-1).
            list.Add(new Cls駒基礎((Enm駒ID)126, Enm駒ID.未, "鵰（禽将棋、鷹の成駒）", "鵰", Enm駒属性.駒_生_持, new List<Cls跳能> { new Cls跳能(-1, 0, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                               new Cls跳能( 0, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 1, 0, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                               new Cls跳能(-1, -1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                               new Cls跳能(-1, 1, 2, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 0, 1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 1, -1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 1, 1, 2, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),}, "TKT", "", "", ""));
            // A single (0,-1) step, with 駒_成_持 and second ID 128.
            list.Add(new Cls駒基礎((Enm駒ID)127, (Enm駒ID)128, "燕（禽将棋）", "燕", Enm駒属性.駒_成_持, new List<Cls跳能> { new Cls跳能( 0, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未)}, "TTB", "", "", ""));
            // Named by ID 127, and also 駒_生_持. Three leaps: (-2,-2), (2,-2) and (0,2).
            list.Add(new Cls駒基礎((Enm駒ID)128, Enm駒ID.未, "鴈（禽将棋、燕の成駒）", "鴈", Enm駒属性.駒_生_持, new List<Cls跳能> { new Cls跳能( -2, -2, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                               new Cls跳能(0, 2, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                               new Cls跳能( 2, -2, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),}, "TKR", "", "", ""));
            // Four diagonal records with count 2, between the single step and the Int32.MaxValue
            // riders. IDs 129 to 132 all give 133 as their second ID, so several entries can name
            // the same one.
            list.Add(new Cls駒基礎((Enm駒ID)129, (Enm駒ID)133, "飛龍（大将棋）", "辰", Enm駒属性.駒_成_持, new List<Cls跳能> { new Cls跳能(-1, -1, 2, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                               new Cls跳能(-1, 1, 2, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                               new Cls跳能( 1, -1, 2, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 1, 1, 2, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),}, "DHR", "", "", ""));
            // Four orthogonal records at count 2. The second ID is 133.
            list.Add(new Cls駒基礎((Enm駒ID)130, (Enm駒ID)133, "猛牛（大将棋）", "丑", Enm駒属性.駒_成_持, new List<Cls跳能> { new Cls跳能(-1, 0, 2, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                               new Cls跳能(0, -1, 2, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能(0, 1, 2, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                               new Cls跳能( 1, 0, 2, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),}, "DMG", "", "", ""));
            // Four orthogonal single steps. The second ID is 133.
            list.Add(new Cls駒基礎((Enm駒ID)131, (Enm駒ID)133, "嗔猪（大将棋）", "亥", Enm駒属性.駒_成_持, new List<Cls跳能> { new Cls跳能(-1, 0, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                               new Cls跳能(0, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能(0, 1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                               new Cls跳能( 1, 0, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),}, "DSC", "", "", ""));
            // Four diagonal single steps. The second ID is 133.
            list.Add(new Cls駒基礎((Enm駒ID)132, (Enm駒ID)133, "猫刃（大将棋）", "猫", Enm駒属性.駒_成_持, new List<Cls跳能> { new Cls跳能(-1, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                               new Cls跳能(-1, 1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                               new Cls跳能( 1, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 1, 1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),}, "DMJ", "", "", ""));
            // The shared target of IDs 129 to 132. Six single steps, the same offsets as ID 106.
            list.Add(new Cls駒基礎((Enm駒ID)133, Enm駒ID.未, "金将（大将棋の成金）", "成", Enm駒属性.駒_持, new List<Cls跳能> { new Cls跳能(-1, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能(-1, 0, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                                new Cls跳能(0, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                               new Cls跳能( 0, 1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                               new Cls跳能( 1, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 1, 0, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),}, "DNK", "", "", ""));
            // Four single steps: (0,±1), (-1,1) and (1,1).
            list.Add(new Cls駒基礎((Enm駒ID)134, Enm駒ID.未, "蟠蛇（摩訶大大将棋）", "蛇", Enm駒属性.駒_持, new List<Cls跳能> { new Cls跳能(-1, 1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                               new Cls跳能( 0, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 0, 1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                               new Cls跳能( 1, 1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),}, "DBJ", "", "", ""));
            // Two-way pairs begin here: each entry names its partner as second ID and the partner
            // names it back, K香 with Kと. Both keys are named Enm駒ID members, not casts, and both
            // entries use (Enm駒属性)65554, the cast shared with the カメレオン盤駒 entries. This one is a
            // single (0,-1) record at Int32.MaxValue.
            list.Add(new Cls駒基礎(Enm駒ID.K香, Enm駒ID.Kと, "香/と（京都将棋）", "香", (Enm駒属性)65554, new List<Cls跳能> { new Cls跳能(0, -1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未)}, "", "", "", ""));
            // Partner of K香. Six single steps, identical to ID 133's list.
            list.Add(new Cls駒基礎(Enm駒ID.Kと, Enm駒ID.K香, "香/と（京都将棋）", "と", (Enm駒属性)65554, new List<Cls跳能> {  new Cls跳能(-1, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能(-1, 0, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                               new Cls跳能( 0, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 0, 1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                               new Cls跳能( 1, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 1, 0, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),}, "", "", "", ""));
            // Paired with K角 in both directions. The five single steps of ID 107: the diagonals
            // and (0,-1).
            list.Add(new Cls駒基礎(Enm駒ID.K銀, Enm駒ID.K角, "銀/角（京都将棋）", "銀", (Enm駒属性)65554, new List<Cls跳能> { new Cls跳能(-1, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                               new Cls跳能(-1, 1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                               new Cls跳能( 0, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                               new Cls跳能( 1, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 1, 1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),}, "", "", "", ""));
            // Paired with K銀. Four diagonal Int32.MaxValue riders.
            list.Add(new Cls駒基礎(Enm駒ID.K角, Enm駒ID.K銀, "銀/角（京都将棋）", "角", (Enm駒属性)65554, new List<Cls跳能> { new Cls跳能(-1, -1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                               new Cls跳能(-1, 1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                               new Cls跳能( 1, -1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 1, 1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),}, "", "", "", ""));
            // Paired with K桂. Six single steps, the same offsets as Kと.
            list.Add(new Cls駒基礎(Enm駒ID.K金, Enm駒ID.K桂, "金/桂（京都将棋）", "金", (Enm駒属性)65554, new List<Cls跳能> { new Cls跳能(-1, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能(-1, 0, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                               new Cls跳能( 0, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 0, 1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                               new Cls跳能( 1, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能( 1, 0, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),}, "", "", "", ""));
            // Paired with K金. Two leaps, (-1,-2) and (1,-2).
            list.Add(new Cls駒基礎(Enm駒ID.K桂, Enm駒ID.K金, "金/桂（京都将棋）", "桂", (Enm駒属性)65554, new List<Cls跳能> { new Cls跳能(-1, -2, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能(1, -2, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未)}, "", "", "", ""));
            // Paired with K歩. Four orthogonal Int32.MaxValue riders.
            list.Add(new Cls駒基礎(Enm駒ID.K飛, Enm駒ID.K歩, "飛/歩（京都将棋）", "飛", (Enm駒属性)65554, new List<Cls跳能> { new Cls跳能(-1, 0, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                               new Cls跳能(0, -1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), new Cls跳能(0, 1, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                               new Cls跳能(1, 0, Int32.MaxValue, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),}, "", "", "", ""));
            // Paired with K飛. A single (0,-1) step. Because each pair points both ways,
            // renumbering one member means editing both entries.
            list.Add(new Cls駒基礎(Enm駒ID.K歩, Enm駒ID.K飛, "飛/歩（京都将棋）", "歩", (Enm駒属性)65554, new List<Cls跳能> { new Cls跳能( 0, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未)}, "", "", "", ""));
            // A 駒_王 entry with six single steps: (-1,0), (0,±1) and the three with first offset 1.
            // The steps (-1,-1) and (-1,1) are absent.
            list.Add(new Cls駒基礎((Enm駒ID)143, Enm駒ID.未, "寝済", "子", Enm駒属性.駒_王, new List<Cls跳能> { new Cls跳能(-1, 0, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未), 
                                                                                    new Cls跳能(0, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                                                    new Cls跳能(0, 1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                                                    new Cls跳能(1, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                                                    new Cls跳能(1, 0, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                                                    new Cls跳能(1, 1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未)}, "", "", "", ""));
            // A 駒_王 entry with five single steps: the four diagonals and (1,0). It shares the
            // display character '姫' with Princess (ID 47), which the ID keying allows.
            list.Add(new Cls駒基礎((Enm駒ID)144, Enm駒ID.未, "花嫁", "姫", Enm駒属性.駒_王, new List<Cls跳能> { new Cls跳能(-1, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                               new Cls跳能(-1, 1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                               new Cls跳能( 1, -1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                               new Cls跳能( 1, 0, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),
                                                               new Cls跳能( 1, 1, 1, Enm跳則.空_彼, 0, 0, 0, Enm跳則.未, 0, 0, 0, Enm跳則.未),}, "", "", "", ""));
            // The last three entries have an empty Cls跳能 list rather than a (0,0) record, so
            // reading their move list yields zero records. All three use named Enm駒ID members as
            // keys and repeat the trailing string 'FP'.
            list.Add(new Cls駒基礎(Enm駒ID.F1,  Enm駒ID.未, "フェアリー駒", "妖", Enm駒属性.駒_持, new List<Cls跳能> { }, "FP", "", "", ""));
            // Empty move list with the named key Enm駒ID.跳. It shares 'FP' with the entries on
            // either side.
            list.Add(new Cls駒基礎(Enm駒ID.跳,  Enm駒ID.未, "跳駒", "跳", Enm駒属性.駒_持, new List<Cls跳能> { }, "FP", "", "", ""));
            // Empty move list with the named key Enm駒ID.駆, the last entry appended before the
            // table is turned into a dictionary.
            list.Add(new Cls駒基礎(Enm駒ID.駆,  Enm駒ID.未, "駆駒", "駆", Enm駒属性.駒_持, new List<Cls跳能> { }, "FP", "", "", ""));


            // ToDictionary keys each entry by 駒ID and throws ArgumentException at the first
            // repeated key. An appended ID that matches a base key, or another appended ID,
            // therefore makes the whole call fail with no dictionary returned. Each call returns a
            // new dictionary, so adding or removing keys in it leaves 基本駒辞書 untouched.
            return list.ToDictionary(x => x.駒ID);
        }
        #endregion
    }
}
