/*
 * Holds an Enm枡飾 kind together with a board 位置. Value equality makes two instances with the same
 * pair compare and hash alike.
 */
namespace FmView3 {
    // 衝立の枡飾（枡飾、位置）
    internal class Cls枡飾 {
        public Enm枡飾 枡飾 { get; }
        public int 位置 { get; }

        public Cls枡飾(Enm枡飾 a枡飾, int a位置) {
            this.枡飾 = a枡飾;
            this.位置 = a位置;
        }

        public override bool Equals(object obj) {
            return obj is Cls枡飾 o && this.枡飾 == o.枡飾 && this.位置 == o.位置;
        }

        /// <summary>
        /// XOR of both hashes, so equal pairs always share a hash, as the Union in 盤作画 needs.
        /// </summary>
        public override int GetHashCode() {
            return this.枡飾.GetHashCode() ^ this.位置.GetHashCode();
        }
    }
}
