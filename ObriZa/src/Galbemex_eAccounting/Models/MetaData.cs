/*
 * Wraps an array of any type T together with its paging Meta, so one envelope serves every model,
 * such as MetaData<CostCenter> within this assembly.
 */
namespace ObriZa.Galbemex_eAccounting.Models{
    public class MetaData<T>{
        public Meta Meta{
            get{
                return meta;
            }
            set{
                meta = value;
            }
        }

        /// <summary>
        /// Null until set. Nothing ties its length to PageSize or TotalNumberOfResults in Meta.
        /// </summary>
        public T[] Data{
            get{
                return data;
            }
            set{
                data = value;
            }
        }

        private Meta meta;

        private T[] data;
    }
}
