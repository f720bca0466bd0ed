namespace MinoLor.ERP.Dto.Common
{
    /// <summary>
    /// Lower-case names are kept as declared.
    /// </summary>
    public enum PrescriptionType
    {
        drug, // лекарство
        nutrition, // питание
        device // изделие
    }
}
