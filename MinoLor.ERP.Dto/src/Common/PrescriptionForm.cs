using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace MinoLor.ERP.Dto.Common
{
    /// <summary>
    /// Serialized by member name, so renaming a member changes the wire value, but reordering
    /// members does not.
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum PrescriptionForm
    {
        PrescribedMedication,   //назначенное лекарство
        Frm1071U,               //ПРОИЗВОЛЬНЫЙ (бумажный)
        Frm1071UNP,             //ПРОИЗВОЛЬНЫЙ (КО МНН, торговые наименования)
        Frm1481U04,             //Именной рецепт л.ц.с. по форме № 1481-у-04 (ОНЛС)
        Frm1481U88,             //Именной рецепт по форме № 1481-у-88 (НЛС)
        Frm1Mi,                 //Рецептурный бланк по форме № 148-1/у-88 (лекарственный препарат, не входящий в НЛС)
        Frm2Mi,                 //Рецептурный бланк по форме № 107-1/у (ничего не указано о назначении к какому типу лек.препаратов относится)
        Frm3Mi,                 //Рецептурный бланк учетной формы № 148-1/у-88 (лекарственный препарат, входящий в НЛС)
    }
}
