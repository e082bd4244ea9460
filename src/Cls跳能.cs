/*
 * Two immutable records for jumps that have up to three stages: a main stage, a 次 stage and a 参
 * stage, each with 筋 and 段 offsets, a count and an Enm跳則 rule. Cls跳能 describes a possible jump and
 * compares by value across all twelve fields. Cls跳績 records a jump as taken, adding positions for
 * each stage plus the final 先位置.
 */
using System;

using System.Windows.Forms;



namespace FmView3{
    //（筋、段、跳回数）
    internal class Cls跳績{
        public int 元位置{get;}
        public int 筋跳{get;}
        public int 段跳{get;}
        public int 回数{get;}
        public Enm跳則 跳則{get;}
        public int 次位置{get;}
        public int 次筋跳{get;}
        public int 次段跳{get;}
        public int 次回数{get;}
        public Enm跳則 次跳則{get;}
        public int 参位置{get;}
        public int 参筋跳{get;}
        public int 参段跳{get;}
        public int 参回数{get;}
        public Enm跳則 参跳則{get;}
        public int 先位置{get;}

        /// <summary>
        /// Only the main stage and 先位置 are required. Absent 次 and 参 stages default to zeros with
        /// rule 未.
        /// </summary>
        public Cls跳績(
            int a元位置, int a筋跳, int a段跳, int a回数, Enm跳則 a跳則, int a先位置, 
            int a次位置=0, int a次筋跳=0, int a次段跳=0, int a次回数=0, Enm跳則 a次跳則=Enm跳則.未,
            int a参位置=0, int a参筋跳=0, int a参段跳=0, int a参回数=0, Enm跳則 a参跳則=Enm跳則.未){

            this.元位置=a元位置;
            this.筋跳=a筋跳; this.段跳=a段跳; this.回数=a回数;
            this.跳則=a跳則;
            this.先位置=a先位置;
            this.次位置=a次位置;
            this.次筋跳=a次筋跳; this.次段跳=a次段跳; this.次回数=a次回数;
            this.次跳則=a次跳則;
            this.参位置=a参位置;
            this.参筋跳=a参筋跳; this.参段跳=a参段跳; this.参回数=a参回数;
            this.参跳則=a参跳則;
        }
    }

    //（筋、段、跳回数）
    internal class Cls跳能{
        public int 筋跳{get;}
        public int 段跳{get;}
        public int 限回{get;}
        public Enm跳則 跳則{get;}
        public int 次筋跳{get;}
        public int 次段跳{get;}
        public int 次限回{get;}
        public Enm跳則 次跳則{get;}
        public int 参筋跳{get;}
        public int 参段跳{get;}
        public int 参限回{get;}
        public Enm跳則 参跳則{get;}


        /// <summary>
        /// The main rule defaults to 空_彼. Omitted later stages default to zero offsets and limits
        /// with rule 未.
        /// </summary>
        public Cls跳能(
            int a筋跳, int a段跳, int a限回, Enm跳則 a跳則=Enm跳則.空_彼, 
            int a次筋跳=0, int a次段跳=0, int a次限回=0, Enm跳則 a次跳則=Enm跳則.未,
            int a参筋跳=0, int a参段跳=0, int a参限回=0, Enm跳則 a参跳則=Enm跳則.未){

            this.筋跳=a筋跳; this.段跳=a段跳; this.限回=a限回;
            this.跳則=a跳則;
            this.次筋跳=a次筋跳; this.次段跳=a次段跳; this.次限回=a次限回;
            this.次跳則=a次跳則;
            this.参筋跳=a参筋跳; this.参段跳=a参段跳; this.参限回=a参限回;
            this.参跳則=a参跳則;
        }

        public override bool Equals(object obj) {
            // The as cast turns null or any object that is not a Cls跳能 into null, which the typed
            // overload rejects.
            return this.Equals(obj as Cls跳能);
        }

        /// <summary>
        /// Two instances are equal only when all twelve fields match, so unused stages must agree
        /// too.
        /// </summary>
        public bool Equals(Cls跳能 obj) {
            return obj!=null &&
                   this.筋跳==obj.筋跳 && this.段跳==obj.段跳 && this.限回==obj.限回 && this.跳則==obj.跳則 &&
                   this.次筋跳==obj.次筋跳 && this.次段跳==obj.次段跳 && this.次限回==obj.次限回 && this.次跳則==obj.次跳則 &&
                   this.参筋跳==obj.参筋跳 && this.参段跳==obj.参段跳 && this.参限回==obj.参限回 && this.参跳則==obj.参跳則;
        }

        /// <summary>
        /// XOR of the field hashes keeps equal instances hashing alike. XOR ignores order, so
        /// 筋跳=1,段跳=2 and 筋跳=2,段跳=1 both give 1^2=3 and collide, which is legal but slows hashed
        /// lookups.
        /// </summary>
        public override int GetHashCode() {
            return this.筋跳.GetHashCode()^this.段跳.GetHashCode()^this.限回.GetHashCode()^this.跳則.GetHashCode()^ 
                   this.次筋跳.GetHashCode()^this.次段跳.GetHashCode()^this.次限回.GetHashCode()^this.次跳則.GetHashCode()^ 
                   this.参筋跳.GetHashCode()^this.参段跳.GetHashCode()^this.参限回.GetHashCode()^this.参跳則.GetHashCode();
        }
    }
}
