/*
 * Abstract serializable base exposing an object-typed UID and a spare object slot.
 */
using System;

namespace MinoLor.Whc.Emd.Dto.Base
{
    [Serializable]
    public abstract class BaseModel
    {
        public abstract object UID { get; }

        public object ForInternalUseOnly { get; set; }
    }
}
