/*
 * Base for request objects that turn their own fields into a URI against a given remdAddress;
 * SearchEmdRequest, SearchAssocRequest and SignedContentRequest each build their own path and
 * query.
 */
namespace MinoLor.Whc.Emd.Dto.Requests
{
    using System;

    public abstract class SearchRequest
    {
        public abstract Uri BuildParameterUriString(string remdAddress);
    }
}
