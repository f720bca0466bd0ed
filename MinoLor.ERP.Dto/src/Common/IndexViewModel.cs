/*
 * Wraps any sequence of items of type T in one Data property.
 */
using System.Collections.Generic;

namespace MinoLor.ERP.Dto.Common
{
    public class IndexViewModel<T>
    {
        public IEnumerable<T> Data { get; set; }
    }
}
