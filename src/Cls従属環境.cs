/*
 * Derives pixel sizes for drawing from a Cls基本環境. Glyphs of the piece, text and coordinate fonts
 * are measured on a throwaway 1×1 bitmap. Cell sizes follow from the piece glyph plus the
 * fine-tune offsets, and row heights add the configured gaps.
 */
using System.Drawing;

namespace FmView3 {

// Cls従属環境(Cls基本環境 a基本) 
internal class Cls従属環境 {
    public int 駒面字巾 { get; }
    public int 駒面字高 { get; }
    public int 語文字巾 { get; }
    public int 語文字高 { get; }
    public int 筋段字巾 { get; }
    public int 筋段字高 { get; }
    public int 枡巾 { get; }
    public int 枡高 { get; }
    public int タイトル行高 { get; }
    public int ルール行高 { get; }
    public int 攻持駒行高 { get; }
    public int 受持駒行高 { get; }
    public int 駒定義行高 { get; }
    public int 指手行高 { get; }
    public Cls従属環境(Cls基本環境 a基本) {
        using (Bitmap bm = new Bitmap(1, 1)) {
            using (Graphics gr = Graphics.FromImage(bm)) {
                using (StringFormat sf = new StringFormat()) {
                    SizeF sz = gr.MeasureString("龍", a基本.駒面字母, 1000, sf);
                    this.駒面字巾 = sz.ToSize().Width;
                    // Heights come from widths by fixed ratios, truncated. A piece glyph 30 wide
                    // gives 駒面字高 33, and with zero offsets 枡巾 31 and 枡高 35. Only the coordinate
                    // font uses its measured height.
                    this.駒面字高 = (int)(this.駒面字巾 * 1.1f);
                    this.枡巾 = (int)(this.駒面字巾 + 1 + a基本.枡巾微調);
                    this.枡高 = (int)(this.駒面字高 + 2 + a基本.枡高微調);
                    SizeF sz2 = gr.MeasureString("駒", a基本.語文字母, 1000, sf);
                    this.語文字巾 = sz2.ToSize().Width;
                    this.語文字高 = (int)(this.語文字巾 * 0.85f);
                    SizeF sz3 = gr.MeasureString("5", a基本.筋段字母, 1000, sf);
                    this.筋段字巾 = sz3.ToSize().Width;
                    this.筋段字高 = sz3.ToSize().Height;
                }
            }
        }

        this.タイトル行高 = this.語文字高 + a基本.タイトル下行間;
        this.ルール行高 = this.語文字高 + a基本.ルール下行間;
        this.受持駒行高 = this.駒面字高 + a基本.受持駒下行間;
        this.攻持駒行高 = a基本.攻持駒上行間 + this.駒面字高 + a基本.攻持駒下行間;
        this.駒定義行高 = this.語文字高 + a基本.駒定義下行間;
        this.指手行高 = a基本.指手上行間 + this.語文字高;
    }
}

}
