/*
 * Generic code-and-name pair; T sets the code's type, for example string in Esklp.
 */
namespace MinoLor.ERP.Dto.Nsi
{
    public class BaseDictionary<T>
    {
        public T Code { get; set; }

        public string Name { get; set; }
    }
}
