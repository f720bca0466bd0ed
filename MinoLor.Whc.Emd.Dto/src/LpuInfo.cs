/*
 * Holds an organisation SprValue and a Podr NameValue, both created in the constructor so neither
 * starts null.
 */
namespace MinoLor.Whc.Emd.Dto
{
    using Requests;

    public class LpuInfo
    {
        public LpuInfo()
        {
            Organization = new SprValue();
            Podr = new NameValue();
        }
        public SprValue Organization { get; set; }
        public NameValue Podr { get; set; }
    }
}
