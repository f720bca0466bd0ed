using System;
namespace MinoLor.Whc.Common.Dto.Base.BaseInterfaces
{
    /// <summary>
    /// Идентификатор
    /// </summary>
    public interface IIdentifier
    {
        /// <summary>
        /// Идентификатор
        /// </summary>
        int Id { get; set; }
    }

    /// <summary>
    /// Код
    /// </summary>
    public interface ICode<TCode>
    {
        /// <summary>
        /// Код
        /// </summary>
        TCode Code { get; set; }
    }

    /// <summary>
    /// Имя
    /// </summary>
    public interface IName
    {
        /// <summary>
        /// Имя
        /// </summary>
        string Name { get; set; }
    }

    /// <summary>
    /// Дата вступления в силу и окончания действия
    /// </summary>
    public interface IDateBeginEnd
    {
        /// <summary>
        /// Дата вступления в силу с
        /// </summary>
        DateTime Begin { get; set; }

        /// <summary>
        /// Дата вступления в силу по
        /// </summary>
        DateTime End { get; set; }
    }

    /// <summary>
    /// Глобальный идентификатор
    /// </summary>
    public interface IGuid
    {
        /// <summary>
        /// Глобальный идентификатор
        /// </summary>
        Guid Guid { get; set; }
    }

    /// <summary>
    /// Справочник: код и имя
    /// </summary>
    public interface IDictionary<TCode> : ICode<TCode>, IName
    {
    }
}
