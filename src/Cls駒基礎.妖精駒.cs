/*
 * Adds a work's fairy pieces to its piece base dictionary. Entries already built in 駒定義辞書 are
 * copied in first. Each remaining definition line is then parsed with one regex and matched to a
 * template from 拡張駒辞書 through 駒基礎取得, with an optional promoted partner. Attribute flags are set
 * from the definition, the conditions and how the face is written on the board. A clashing ID
 * moves unpromoted pieces to a free slot from F1 to F8 and promoted ones to a free slot from P1 up
 * to 162. Chameleon lines add a ring of pieces linked by 成ID. The remaining helpers handle Kyoto
 * pieces, flip movements, score name similarity and add the neutral prefix.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Text.RegularExpressions;


namespace FmView3
{
	partial class Cls駒基礎
	{
		// ◆加工用
		/// <summary>
		/// 妖精駒。
		/// </summary>
		/// <param name="a作品"></param>
		public static void 駒基礎辞書拡張( Cls作品 a作品 )
		{
			Dictionary<Enm駒ID, Cls駒基礎> v駒基礎辞書 = a作品.駒基礎辞書;
			List<string> v駒定義行 = a作品.駒定義行;

			// 辞書に「`非標準定義 である駒定義文字列」がもしあれば、
			// それを、この `駒基礎辞書 に、 `Cls駒基礎 型に変換して格納する必要がある。

			foreach ( string sDefKey in a作品.駒定義辞書.Keys )
			{
				// Element 0 is the unpromoted piece. Element 1 is read as its promoted partner
				// only when element 0 has the 成 attribute.
				Cls駒基礎 v妖精駒基礎 = a作品.駒定義辞書[sDefKey][0];

				if ( v駒基礎辞書.ContainsKey( v妖精駒基礎.駒ID ) )
				{
					// A clashing ID is replaced by the first free ID between F1 and F8.
					for( Enm駒ID 予備駒ID = Enm駒ID.F1; 予備駒ID <= Enm駒ID.F8; 予備駒ID++ )
					{
						if( Utl.Not( v駒基礎辞書.ContainsKey( 予備駒ID ) ) )
						{
							v妖精駒基礎.駒ID = 予備駒ID;
							break;
						}
					}
				}


				v駒基礎辞書.Add( v妖精駒基礎.駒ID, v妖精駒基礎 );

				if (v妖精駒基礎.駒属性.HasFlag(Enm駒属性.成))
				{
					Cls駒基礎 v妖精駒基礎成り = a作品.駒定義辞書[sDefKey][1];

					if (v駒基礎辞書.ContainsKey(v妖精駒基礎成り.駒ID))
					{
						// Promoted pieces take the first free ID from P1 up to the integer value
						// 162.
						for (Enm駒ID k = Enm駒ID.P1; (int)k <= 162; k++)
						{
							if (Utl.Not(v駒基礎辞書.ContainsKey(k)))
							{
								v妖精駒基礎成り.駒ID = k;
								break;
							}
						}
					}

					v駒基礎辞書.Add(v妖精駒基礎成り.駒ID, v妖精駒基礎成り);
				}
			}
			// foreach

			foreach (string 妖精駒情報 in v駒定義行.Where(x => Utl.Not(a作品.駒定義辞書.ContainsKey(x))))
			{
				// Group 1 is the face (optional n, one character, optional capital letter) and
				// group 2 the name; group 3 is an optional 王. After ">>", groups 5 to 7 give the
				// promoted face, its name and its 王. Groups 8 and 9 are bracketed numbers, and
				// group 10 is 取捨て or 不滅.
				Match m駒定義行 = Regex.Match(妖精駒情報, @"^(n?\S[A-Z]?):\s*((?:中立)?(?:王将|龍王|奔王)?(?:[^王[>]*))\s*(王)?\s*({[^}]+})?[^>[]*(?:>>\s*(n?\w[A-Z]?):\s*((?:中立)?(?:王将|龍王|奔王)?(?:[^王[>]*))\s*(王)?)?[^[]*(?:\[(\d+)\s*(?:\+\s*(\d+))?])?(?:(?:,\s*|、)(取捨て|不滅))?");

				// The line is skipped with a warning when it fails to match, or when the match
				// does not cover the whole line.
				if( Utl.Not( m駒定義行 .Success) )
				{
					Utl.WarningBox("★妖精駒の定義を解析できません (Not Match)...\r\n" + 妖精駒情報);
                }
                else if (m駒定義行.Value != 妖精駒情報)
                {
					Utl.WarningBox("★妖精駒の定義を解析できません (Not All)...\r\n" + 妖精駒情報);
				}
                else
                {
                    // 無効化したものは何もしないで次へ
                    var id = m駒定義行.Groups[1].Value;
                    // Lines with these faces add nothing.
                    if (id == "●" || id == "○" || id == "∩" || id == "∪")
                    { continue; }


                    var 非王成名 = m駒定義行.Groups[2].Value;
					// A piece is a king when 王 is written or its name contains 王将, 寝済 or 花嫁.
					Boolean b王 = (m駒定義行.Groups[3].Value == "王") || Regex.IsMatch(非王成名, @"王将|寝済|花嫁");
					var 非王生面 = m駒定義行.Groups[5].Value;
					var p非王生名 = m駒定義行.Groups[6].Value;
					Boolean p王 = (m駒定義行.Groups[7].Value == "王") || Regex.IsMatch(p非王生名, @"王将");
					Boolean b取捨て = "取捨て" == m駒定義行.Groups[10].Value;
					Boolean b不滅 = "不滅" == m駒定義行.Groups[10].Value;
					Cls駒基礎 n駒基礎N = null;


					// The lookup is tried in this order: face with name; for a face prefixed n or
					// +, the bare face with 中立 removed, then neutralised; face alone; bare face
					// alone, then neutralised. After that comes a new copy of the F1 template in
					// the first free F slot. If all fail, the line is skipped with a warning.
					if (n駒基礎N == null)
					{
						n駒基礎N = 駒基礎取得(id, 非王成名, false);
						if (n駒基礎N == null)
                        {
							if (Regex.IsMatch(id, @"^[n+]"))
							{
								var 駒面中立除去 = id.Substring(1);
								var 非王成名中立除去 = 非王成名.Replace("中立", "");

								n駒基礎N = 駒基礎取得(駒面中立除去, 非王成名中立除去, false);

								if (n駒基礎N != null)
								{
									駒面中立化(n駒基礎N);
									n駒基礎N.名称 = 非王成名;
									n駒基礎N.駒属性 |= Enm駒属性.中;
								}
							}

							if (n駒基礎N == null)
							{
								n駒基礎N = 駒基礎取得(id, "", true);
								if (n駒基礎N != null)
								{
									n駒基礎N.名称 = 非王成名;
								}
							}
							if (n駒基礎N == null)
							{

								if (Regex.IsMatch(id, @"^[n+]"))
								{
									var 駒面中立除去 = id.Substring(1);

									n駒基礎N = 駒基礎取得(駒面中立除去, "", true);

									if (n駒基礎N != null)
									{
										駒面中立化(n駒基礎N);
										n駒基礎N.名称 = 非王成名;
										n駒基礎N.駒属性 |= Enm駒属性.中;
									}
								}
							}

							if (n駒基礎N == null)
							{
								for (Enm駒ID k = Enm駒ID.F1; k <= Enm駒ID.F8; k++)
								{
									if (Utl.Not(v駒基礎辞書.ContainsKey(k)))
									{
										n駒基礎N = new Cls駒基礎(拡張駒辞書[Enm駒ID.F1]);
										n駒基礎N.駒ID = k; n駒基礎N.駒面 = id; n駒基礎N.名称 = 非王成名;
										if (Regex.IsMatch(id, @"^[n+]"))
										{
											n駒基礎N.駒属性 |= Enm駒属性.中;
										}
										break;
									}
								}
							}
							if (n駒基礎N == null)
							{
								Utl.WarningBox("★妖精駒を特定できません (Not Identified)...\r\n" + 妖精駒情報);
								continue;
							}
						}
					}


					if ( n駒基礎N.名称.Contains( "カメレオン" ))
					{
						// Only the "face: カメレオン A>B>…" form sets 変_代. A second chameleon is
						// refused, because the flag may appear on only one piece in the
						// dictionary.
						if (Regex.IsMatch(妖精駒情報, @"^(\w[A-Z]?[：:]\s*カメレオン)\s*((\w[A-Z]?({=\w[A-Z]?})?>)+)\s*"))
						{
							if (v駒基礎辞書.Any(x => x.Value.駒属性.HasFlag(Enm駒属性.変_代)))
							{
								Utl.WarningBox("★カメレオン駒は１種しか扱えません...\r\n" + 妖精駒情報);
								continue;
							}

							n駒基礎N.駒属性 |= Enm駒属性.変_代;
						}
					}

					if ( !b王 ) 
					{
						string s駒面2 = Regex.IsMatch(id, @"^[n+]") ? id.Substring(1) : id;
						// A piece not declared a king still becomes one when the board writes its
						// face only with _, ~ or + and never with a space, v or n.
						Boolean b非王配置 = a作品.盤面行.Any(x => Regex.IsMatch(x, "[ vn]" + s駒面2));
						Boolean b王配置 = a作品.盤面行.Any(x => Regex.IsMatch(x, "[_~+]" + s駒面2));

						if (!b非王配置 && b王配置)
						{ b王 = true; }
					}


					if (b王)
					{
						n駒基礎N.駒属性 |= Enm駒属性.王;
						// Every king gets 冠 unless its ID is 王 or 玉.
						if (!((n駒基礎N.駒ID == Enm駒ID.王) || (n駒基礎N.駒ID == Enm駒ID.玉))) { n駒基礎N.駒属性 |= Enm駒属性.冠; }	// ふつうに王を他の王で代理させて冠は無い
						if (n駒基礎N.駒属性.HasFlag(Enm駒属性.中))
						{
							// A neutral king gets 駒面3, which is its face with n replaced by +.
							n駒基礎N.駒面3 = n駒基礎N.駒面.Replace("n", "+");
						}
					}
					// 取捨て removes 持. Otherwise non-kings (or any piece when the condition contains
					// 複玉) gain 持, unless they have 影 or 特.
					if (b取捨て) { n駒基礎N.駒属性 &= ~Enm駒属性.持; }
					else if (!n駒基礎N.駒属性.HasFlag(Enm駒属性.王) || a作品.条件.Contains("複玉"))
					{
						if (!n駒基礎N.駒属性.HasFlag(Enm駒属性.影) && !n駒基礎N.駒属性.HasFlag(Enm駒属性.特)) { n駒基礎N.駒属性 |= Enm駒属性.持; }
					}
					if (非王成名.Contains("不滅") || b不滅) { n駒基礎N.駒属性 |= Enm駒属性.不; }

					Cls駒基礎 n駒基礎R = null;
					// With no promoted face the 定 flag is cleared and no partner is built.
					// Otherwise the partner is found by the same lookup order, with new pieces
					// taking P slots.
					if (非王生面 == "")
					{
						 n駒基礎N.駒属性 &= ~Enm駒属性.定;
					}
					else
					{
						if (n駒基礎R == null)
						{
							n駒基礎R = 駒基礎取得(非王生面, p非王生名, false);
						}
						if (n駒基礎R == null && Regex.IsMatch(非王生面, @"^[n+]"))
						{
							var 駒面中立除去 = 非王生面.Substring(1);
							var 非王生名中立除去 = p非王生名.Replace("中立", "");

							n駒基礎R = 駒基礎取得(駒面中立除去, 非王生名中立除去, false);

							if (n駒基礎R != null)
							{
								駒面中立化(n駒基礎R);
								n駒基礎R.名称 = p非王生名;
								n駒基礎R.駒属性 |= Enm駒属性.中;
							}
						}
						if (n駒基礎R == null)
						{
							n駒基礎R = 駒基礎取得(非王生面, "", true);
							if (n駒基礎R != null)
							{
								n駒基礎R.名称 = p非王生名;
							}
						}
						if (n駒基礎R == null)
						{

							if (Regex.IsMatch(非王生面, @"^[n+]"))
							{
								var 駒面中立除去 = 非王生面.Substring(1);

								n駒基礎R = 駒基礎取得(駒面中立除去, "", true);

								if (n駒基礎R != null)
								{
									駒面中立化(n駒基礎R);
									n駒基礎R.名称 = p非王生名;
									n駒基礎R.駒属性 |= Enm駒属性.中;
								}
							}
						}

						if (n駒基礎R == null)
						{
							for (Enm駒ID k = Enm駒ID.P1; (int)k <= 162; k++)
							{
								if (Utl.Not(v駒基礎辞書.ContainsKey(k)))
								{
									n駒基礎R = new Cls駒基礎(拡張駒辞書[Enm駒ID.F1]);
									n駒基礎R.駒ID = k; n駒基礎R.駒面 = 非王生面; n駒基礎R.名称 = p非王生名;
									if (Regex.IsMatch(非王生面, @"^[n+]"))
									{
										n駒基礎R.駒属性 |= Enm駒属性.中;
									}
									break;
								}
							}
						}
						if (n駒基礎R == null)
						{
							Utl.ExclamationBox("★妖精駒を特定できません (Not Identify)...\r\n" + 妖精駒情報, false);
							continue;
						}

						// The base piece is marked promotable and loses 純. Its partner is marked 生
						// and loses 定.
						n駒基礎N.駒属性 |= Enm駒属性.成;
						n駒基礎N.駒属性 &= ~Enm駒属性.純;

						n駒基礎R.駒属性 |= Enm駒属性.生;
						n駒基礎R.駒属性 &= ~Enm駒属性.定;

						if (!p王)
						{
							// The promoted piece is a king when its face is 太, its name contains
							// 太子, or the board writes it only in king form.
							if (非王生面 == "太" || n駒基礎R.名称.Contains("太子"))
							{
								p王 = true;
							}
							else
							{
								var s成面2 = Regex.IsMatch(非王生面, @"^[n+]") ? 非王生面.Substring(1) : 非王生面;
								Boolean b非王配置 = a作品.盤面行.Any(x => Regex.IsMatch(x, "[ vn]" + s成面2));
								Boolean b王配置 = a作品.盤面行.Any(x => Regex.IsMatch(x, "[_~+]" + s成面2));
								if (!b非王配置 && b王配置)
								{ p王 = true; }
							}
						}
						if (p王)
						{
							n駒基礎R.駒属性 |= Enm駒属性.王_冠;
							if (n駒基礎R.駒属性.HasFlag(Enm駒属性.中))
							{
								n駒基礎R.駒面3 = n駒基礎R.駒面.Replace("n", "+");
							}
						}
						if (b取捨て) { n駒基礎R.駒属性 &= ~Enm駒属性.持; }
						else if (!n駒基礎R.駒属性.HasFlag(Enm駒属性.王) || a作品.条件.Contains("複玉"))
						{
							if (!n駒基礎R.駒属性.HasFlag(Enm駒属性.影) && !n駒基礎R.駒属性.HasFlag(Enm駒属性.特)) { n駒基礎R.駒属性 |= Enm駒属性.持; }
						}
						if (p非王生名.Contains("不滅") || b不滅) { n駒基礎R.駒属性 |= Enm駒属性.不; }

					}

					// ここまで問題なければ、
					// 駒基礎辞書 に実装される（駒の名称と記譜文字列と属性の全てが既に登録済のものと全く一緒だったら実装されないようにする）

					if (v駒基礎辞書.ContainsKey(n駒基礎N.駒ID))
					{
						Cls駒基礎 n重複駒基礎 = v駒基礎辞書[n駒基礎N.駒ID];
						if (n駒基礎N.名称 == n重複駒基礎.名称 && n駒基礎N.駒面 == n重複駒基礎.駒面 && n駒基礎N.駒属性 == n重複駒基礎.駒属性)
						{
							if( 非王生面 == "" )
							{
								continue;
							}
							else if( v駒基礎辞書.ContainsKey( n駒基礎R.駒ID ) )
							{
								Cls駒基礎 n重複駒基礎2 = v駒基礎辞書[n駒基礎R.駒ID];
								if (n駒基礎R.名称 == n重複駒基礎2.名称 && n駒基礎R.駒面 == n重複駒基礎2.駒面 && n駒基礎R.駒属性 == n重複駒基礎2.駒属性)
								{
									continue;
								}
							}
						}

						for (Enm駒ID k = Enm駒ID.F1; k <= Enm駒ID.F8; k++)
						{
							if (Utl.Not(v駒基礎辞書.ContainsKey(k)))
							{
								n駒基礎N.駒ID = k; break;
							}
						}
					}

					v駒基礎辞書.Add(n駒基礎N.駒ID, n駒基礎N);
					if (非王生面 != "")
					{
						if (v駒基礎辞書.ContainsKey(n駒基礎R.駒ID))
						{
							for (Enm駒ID k = Enm駒ID.P1; (int)k <= 162; k++)
							{
								if (Utl.Not(v駒基礎辞書.ContainsKey(k)))
								{
									n駒基礎R.駒ID = k; break;
								}
							}
						}
						v駒基礎辞書.Add(n駒基礎R.駒ID, n駒基礎R);
					}


					// 辞書からSKを消すかどうか
					foreach( var v自平駒基礎 in v駒基礎辞書.Where( x => x.Key >= Enm駒ID.ド ))
					{
						// SK駒が辞書にあって
        				foreach( var v対駒基礎Sk in v駒基礎辞書.Where( x => x.Key <= Enm駒ID.ヨ ))
						{
							if( v対駒基礎Sk.Value.駒面 == v自平駒基礎.Value.駒面 )
							{
								// それと同じ駒を見つけたから
								v対駒基礎Sk.Value.駒属性 &= ~Enm駒属性.非;
							}
						}
					}

					// カメレオン駒の設定
					if (n駒基礎N.駒属性.HasFlag(Enm駒属性.変_代))
					{
						// For example, "C: カメレオン A>B{=X}>D>" splits on > into A, B{=X}, D and a
						// trailing empty part, which gives 3 pieces built from templates Fa, Fa+1
						// and Fa+2.
						Match 定義 = Regex.Match(妖精駒情報, @"^(\w[A-Z]?[：:]\s*カメレオン)\s*((\w[A-Z]?({=\w[A-Z]?})?>)+)\s*");
						n駒基礎N.名称 = 定義.Groups[1].Value + " " + 定義.Groups[2].Value;
						string[] v文字列分解 = 定義.Groups[2].Value.Split( '>' );
						List<Cls駒基礎> v変身駒基礎連 = Enumerable.Range( 0, v文字列分解.Length-1 ).Select( x => new Cls駒基礎( 拡張駒辞書[Enm駒ID.Fa + x] ) ).ToList();

						for( int v予定 = 0; v予定 < v文字列分解.Length-1; v予定++ )
						{
							// Each link keeps the written face but copies the movement of the
							// piece found by the face after =, or by its own face when there is no
							// =. Its attributes are those of the chameleon without 変_代.
							string[] v仮変順 = v文字列分解[v予定].Replace( "{", "" ).Replace( "}", "" ).Split( '=' );
							string v仮変前駒面 = v仮変順[0];
							
							string v仮変後駒面 = v仮変前駒面;
							if( v仮変順.Length == 2 )  { v仮変後駒面 = v仮変順[1]; }

							Cls駒基礎 v変身元駒基礎 = 駒基礎取得( v仮変後駒面, "", true );
							if( v変身元駒基礎 == null )
							{
								// When the source face is not found, a warning is shown, but the
								// link keeps its template's values and is still added below.
								Utl.WarningBox( "★カメレオン駒変身元（" + v仮変前駒面 + "）を特定できません..." );
							}
							else
							{
								Cls駒基礎 v変身駒基礎 = v変身駒基礎連[v予定];
								v変身駒基礎.駒面 = v仮変前駒面;
								v変身駒基礎.駒属性 = n駒基礎N.駒属性 & ~Enm駒属性.変_代;
								v変身駒基礎.跳能連 = v変身元駒基礎.跳能連;
							}
						}

						for (int v成変予定 = 0; v成変予定 < v文字列分解.Length-1; v成変予定++)
						{
							Cls駒基礎 v変身駒基礎 = v変身駒基礎連[v成変予定];
							// Each link's 成ID points to the next link, and the last points back to
							// the first: A→B, B→D, D→A.
							int v次駒番 = v成変予定 < v文字列分解.Length - 2 ? (v成変予定 + 1) : 0;
							Cls駒基礎 v次変身駒基礎 = v変身駒基礎連[v次駒番];

							v変身駒基礎.成ID = v次変身駒基礎.駒ID;


							// 駒基礎辞書に
							v駒基礎辞書.Add( v変身駒基礎.駒ID, v変身駒基礎 );
						}
					}
                }
			}
			// foreach - 妖精駒定義行
		}


		/// <summary>
		/// 妖精駒。
		/// </summary>
		/// <param name="a駒面"></param>
		/// <param name="a名称">（Optional） 駒の名称。</param>
		/// <param name="a名称無視Q">（Optional） true なら、一致しなくても確認しない。</param>
		/// <returns></returns>
		public static Cls駒基礎 駒基礎取得( string a駒面, string a名称 = "", Boolean a名称無視Q = false )
		{
			// Returns a new Cls駒基礎 built from a template in 拡張駒辞書, or null when nothing fits. Face
			// changes are made on the new object. The search order is: face 駒面 with the exact
			// name; face 駒面 with a similar name; then 駒面2 to 駒面5, where a hit swaps that face into
			// 駒面. Then exact name, then similar name (only for faces without an n or + prefix); in
			// both name stages a non-empty given face overrides the template's face. An empty face
			// skips every face stage.
			Cls駒基礎 v返値 = null;
			List<Cls駒基礎> v登録駒基礎連 = 拡張駒辞書.Values.ToList();
            if (a駒面 != "")
            {
				for (int i = 0; i < v登録駒基礎連.Count; i++)
				{
					v返値 = new Cls駒基礎(v登録駒基礎連[i]);
					if( ( a駒面 == v返値.駒面 ) && ( a名称無視Q || ( a名称 == v返値.名称 ) ) )
					{
						break;
					}
					v返値 = null;
				}
				if( v返値 == null )
				{
					for( int j = 0; j < v登録駒基礎連.Count; j++ )
					{
						v返値 = new Cls駒基礎( v登録駒基礎連[j] );
						if( ( a駒面 == v返値.駒面 ) && ( a名称無視Q || 名称類似P( a名称, v返値.名称 ) ) )
						{
							break;
						}
						v返値 = null;
					}
					if( v返値 == null )
					{
						for( int j = 0; j < v登録駒基礎連.Count; j++ )
						{
							v返値 = new Cls駒基礎( v登録駒基礎連[j] );
							if( a駒面 == v返値.駒面2 )
							{
									if( ( a名称無視Q || 名称類似P( a名称, v返値.名称 ) ) )
									{
										v返値.駒面 = v返値.駒面2;
										v返値.駒面2 = v登録駒基礎連[j].駒面;
										break;
									}
							}
							v返値 = null;
						}
						if( v返値 == null )
						{
							for( int j = 0; j < v登録駒基礎連.Count; j++ )
							{
								v返値 = new Cls駒基礎( v登録駒基礎連[j] );
								if( a駒面 == v返値.駒面3 )
								{
										if( ( a名称無視Q || 名称類似P( a名称, v返値.名称 ) ) )
										{
											v返値.駒面 = v返値.駒面3;
											v返値.駒面3 = v登録駒基礎連[j].駒面;
											break;
										}
								}
								v返値 = null;
							}
							if( v返値 == null )
							{
								for( int j = 0; j < v登録駒基礎連.Count; j++ )
								{
									v返値 = new Cls駒基礎( v登録駒基礎連[j] );
									if( a駒面 == v返値.駒面4 )
									{
											if ((a名称無視Q || 名称類似P(a名称, v返値.名称)))
											{
												v返値.駒面 = v返値.駒面4;
												v返値.駒面4 = v登録駒基礎連[j].駒面;
												break;
											}
									}
									v返値 = null;
								}
								if( v返値 == null )
								{
									for( int j = 0; j < v登録駒基礎連.Count; j++ )
									{
										v返値 = new Cls駒基礎( v登録駒基礎連[j] );
										if( a駒面 == v返値.駒面5 )
										{
												if( ( a名称無視Q || 名称類似P( a名称, v返値.名称 ) ) )
												{
													v返値.駒面 = v返値.駒面5;
													v返値.駒面5 = v登録駒基礎連[j].駒面;
													break;
												}
										}
										v返値 = null;
									}
								}
							}
						}
					}
				}
			}
            if (v返値 == null)
			{
				for (int i = 0; i < v登録駒基礎連.Count; i++)
				{
					v返値 = new Cls駒基礎(v登録駒基礎連[i]);
					if (a名称 == v返値.名称)
					{
						if (a駒面 != "")
						{
							v返値.駒面 = a駒面;
						}
						break;
					}
					v返値 = null;
				}
			}
            if (v返値 == null)
			{
				for (int i = 0; i < v登録駒基礎連.Count; i++)
				{
					v返値 = new Cls駒基礎(v登録駒基礎連[i]);
					if (名称類似P(a名称, v返値.名称) && !Regex.IsMatch(a駒面, @"^[n+]"))
					{
						if (a駒面 != "")
						{
							v返値.駒面 = a駒面;
						}
						break;
					}
					v返値 = null;
				}
			}

			return v返値;
		}


		/// <summary>
		/// 京都将棋対応
		/// </summary>
		/// <param name="a駒基礎辞書"></param>
		public static void 京都将棋対応(Dictionary<Enm駒ID, Cls駒基礎> a駒基礎辞書)
		{
			// 基礎駒　強制割り当て
			a駒基礎辞書.Remove(Enm駒ID.歩);
			a駒基礎辞書.Remove(Enm駒ID.香);
			a駒基礎辞書.Remove(Enm駒ID.桂);
			a駒基礎辞書.Remove(Enm駒ID.銀);
			a駒基礎辞書.Remove(Enm駒ID.金);
			a駒基礎辞書.Remove(Enm駒ID.角);
			a駒基礎辞書.Remove(Enm駒ID.飛);
			a駒基礎辞書.Remove(Enm駒ID.と);
			a駒基礎辞書.Remove(Enm駒ID.杏);
			a駒基礎辞書.Remove(Enm駒ID.圭);
			a駒基礎辞書.Remove(Enm駒ID.全);
			a駒基礎辞書.Remove(Enm駒ID.馬);
			a駒基礎辞書.Remove(Enm駒ID.龍);
			// Adds the same objects held in 拡張駒辞書. Because Dictionary.Add throws on a key that is
			// already present, these K entries must be absent beforehand.
			a駒基礎辞書.Add(Enm駒ID.K香, Cls駒基礎.拡張駒辞書[Enm駒ID.K香]);
			a駒基礎辞書.Add(Enm駒ID.Kと, Cls駒基礎.拡張駒辞書[Enm駒ID.Kと]);
			a駒基礎辞書.Add(Enm駒ID.K銀, Cls駒基礎.拡張駒辞書[Enm駒ID.K銀]);
			a駒基礎辞書.Add(Enm駒ID.K角, Cls駒基礎.拡張駒辞書[Enm駒ID.K角]);
			a駒基礎辞書.Add(Enm駒ID.K金, Cls駒基礎.拡張駒辞書[Enm駒ID.K金]);
			a駒基礎辞書.Add(Enm駒ID.K桂, Cls駒基礎.拡張駒辞書[Enm駒ID.K桂]);
			a駒基礎辞書.Add(Enm駒ID.K飛, Cls駒基礎.拡張駒辞書[Enm駒ID.K飛]);
			a駒基礎辞書.Add(Enm駒ID.K歩, Cls駒基礎.拡張駒辞書[Enm駒ID.K歩]);
		}


		/// <summary>
		/// 跳能を上下反転する。横は動かない。
		/// 後手の視点からみた動穴の向きを書き換えるのには必要。
		/// </summary>
		public void 跳能反転()
		{
			List<Cls跳能> 反転結果 = new List<Cls跳能>();
			foreach( Cls跳能 v完全跳能 in this.跳能連 )
			{
				// Negates the file and rank offsets of all three steps and keeps the limits and
				// rules. For example, offsets (1, 2) become (-1, -2).
				反転結果.Add( new Cls跳能 (
					  v完全跳能.筋跳 * -1, v完全跳能.段跳 * -1, v完全跳能.限回, v完全跳能.跳則,
					  v完全跳能.次筋跳 * -1, v完全跳能.次段跳 * -1, v完全跳能.次限回, v完全跳能.次跳則,
					  v完全跳能.参筋跳 * -1, v完全跳能.参段跳 * -1, v完全跳能.参限回, v完全跳能.参跳則 ) );
			}

			this.跳能連 = 反転結果;
		}


		/// <summary>
		/// 駒名の類似性を判定する。
		/// </summary>
		/// <param name="a名称"></param>
		/// <param name="a名称2"></param>
		/// <returns></returns>
		static Boolean 名称類似P(string a名称, string a名称2)
		{
			// Brackets and hyphens become spaces before splitting on whitespace. Empty tokens,
			// Leaper and Rider are dropped.
			List<string> v判定文字列連 = Regex.Split( Regex.Replace(a名称, @"[()（）{}\-]", " "), @"\s" ).Where( x => ( x != "" ) && ( x != "Leaper" ) && ( x != "Rider" ) ).ToList();
			float v文字数 = v判定文字列連.Sum(x => x.Length);
			List<string> v登録文字列 = Regex.Split( Regex.Replace(a名称2, @"[()（）{}\-]", " "), @"\s" ).Where( x => ( x != "" ) && ( x != "Leaper" ) && ( x != "Rider" ) ).ToList();

			float v類似度 = 0;
			foreach (string v判定文字列 in v判定文字列連)
			{
				foreach (var v登録判定文字列 in v登録文字列)
				{
					if (v判定文字列 == v登録判定文字列)
					{
						// Each equal token adds its length divided by the total token length of
						// the first name. Both tokens being second in their names adds 0.3 more.
						// For example, "Wazir Knight" against "Knight" scores 6/11 ≈ 0.55, which
						// is above 0.5, so the names count as similar. A first name with no tokens
						// scores 0.
						v類似度 += (v登録判定文字列.Length / v文字数);
						if (v判定文字列連.IndexOf(v判定文字列) == 1 && v登録文字列.IndexOf(v登録判定文字列) == 1)
						{
							v類似度 += 0.3f;
						}
					}
				}
			}

			if (v類似度 > 0.5)
			{ return true; }
			else { return false; }
		}


		static void 駒面中立化( Cls駒基礎 a駒基礎 )
		{
			// Prefixes n to the main face and to each non-empty alternate face.
			a駒基礎.駒面 = "n" + a駒基礎.駒面;
			if (a駒基礎.駒面2 != "") { a駒基礎.駒面2 = "n" + a駒基礎.駒面2; }
			if (a駒基礎.駒面3 != "") { a駒基礎.駒面3 = "n" + a駒基礎.駒面3; }
			if (a駒基礎.駒面4 != "") { a駒基礎.駒面4 = "n" + a駒基礎.駒面4; }
			if (a駒基礎.駒面5 != "") { a駒基礎.駒面5 = "n" + a駒基礎.駒面5; }
		}


		public static Dictionary<Enm駒ID, Cls駒基礎> 基本駒辞書 { get; } = 基本駒辞書生成();

		public static Dictionary<Enm駒ID, Cls駒基礎> 拡張駒辞書 { get; } = 拡張駒辞書生成();
	}
}
