/*
 * Collects the district records of every base in the base table into one flat DataArray. The
 * constructor picks parallel or sequential loading from Reference.IsMultiThread. Parallel workers
 * append to a shared list under a lock, and the list is then sorted by ID. The sequential path
 * keeps base order, then district order.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace N14PK
{
    public class KukakuTable
    {
        public static int Size { get { return 0x14C; } }

        // 可変長配列なので、問題が出ないように個別区画（拠点）に登録されている区画名をリストしたものを使用する。
        public static int Offset { get { return 0x214C; } }


        public Kukaku[] DataArray { get; private set; }

        public KukakuTable()
        {
            SetData(Reference.IsMultiThread);
        }

        void SetData()
        {
            SetData(false);
        }

        void SetData(bool isMultiThread)
        {
            var list = new List<Kukaku>();

            if (isMultiThread)
            {
                Parallel.For(0, Reference.KyotenTbl.DataArray.Length, kyotenIndex =>
                    {
                        SetDataArray(ref list, Reference.KyotenTbl.GetDataByIndex(kyotenIndex));
                    });

                // リストのソートを忘れずに行うこと！
                list.Sort(new System.Comparison<Kukaku>((d1, d2) => d1.ID - d2.ID));

            }
            else
            {
                for (int i = 0; i < Reference.KyotenTbl.DataArray.Length; i++)
                {
                    SetDataArray(ref list, Reference.KyotenTbl.GetDataByIndex(i));
                }
            }

            this.DataArray = list.ToArray();
        }

        /// <summary>
        /// Adds each district of one base, skipping bases whose Address is zero; the lock is what
        /// lets Parallel.For workers share the list.
        /// </summary>
        private void SetDataArray(ref List<Kukaku> list, Kyoten kyoten)
        {
            // 区画数分回す
            for (int j = 0; j < kyoten.KukakuArray.Length; j++)
            {
                // 所属拠点が存在する
                if (kyoten.Address != 0)
                {
                    lock (list) { list.Add(kyoten.KukakuArray[j]); }
                }
            }
        }
    }
}
