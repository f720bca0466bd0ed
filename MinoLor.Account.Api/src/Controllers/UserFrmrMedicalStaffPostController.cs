/*
 * Lists the medical staff posts linked to the user in the route, as one filtered, counted, sorted
 * and paged query over the link table in AccountContext. The user filter is applied first and the
 * projection to the post entity follows, so name filtering and sorting act on post fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Mapster;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using MinoLor.Account.Models.Domain;
using MinoLor.Account.Models.Dto;

namespace MinoLor.Account.Api.Controllers
{
    [Authorize]
    [ApiController]
    [Route("api/users/{userId}/frmrMedicalStaffPosts")]
    public class UserFrmrMedicalStaffPostController : ControllerBase
    {
        private readonly AccountContext accountContext;

        public UserFrmrMedicalStaffPostController(AccountContext accountContext)
        {
            this.accountContext = accountContext;
        }

        [HttpGet]
        public async Task<ActionResult<MetaData<IEnumerable<FrmrMedicalStaffPostDto>>>> GetFrmrMedicalStaffPosts(string userId,
            string name = "", int pageIndex = 0, int pageSize = 10, string sortBy = "")
        {
            var frmrMedicalStaffPosts = accountContext.UserFrmrMedicalStaffPosts
                .Where(x => x.UserId == userId)
                .Select(x => x.FrmrMedicalStaffPost);

            if (!string.IsNullOrWhiteSpace(name))
            {
                // Case-insensitive substring match on the post name; with no name given, every
                // linked post is kept.
                frmrMedicalStaffPosts = frmrMedicalStaffPosts.Where(x => 
                    EF.Functions.Like(x.Name.ToLower(), $"%{name.ToLower()}%"));
            }

            // Counted before sorting and paging, so TotalCount covers all matching posts; a user
            // id with no links gives 0 and an empty page rather than 404.
            var totalCount = await frmrMedicalStaffPosts.CountAsync();

            if (!string.IsNullOrWhiteSpace(sortBy))
            {
                frmrMedicalStaffPosts = frmrMedicalStaffPosts.SortBy(sortBy);
            }

            // Zero-based paging: pageIndex 1 with pageSize 10 returns items 11 to 20.
            frmrMedicalStaffPosts = frmrMedicalStaffPosts.Skip(pageIndex * pageSize).Take(pageSize);

            var queryResult = await frmrMedicalStaffPosts.ToListAsync();

            return Ok(new MetaData<IEnumerable<FrmrMedicalStaffPostDto>>
            {
                Data = queryResult.Adapt<IEnumerable<FrmrMedicalStaffPostDto>>(),
                TotalCount = totalCount
            });
        }
    }
}
