/*
 * Lists medical staff posts for an authorized caller, filtered by a case-insensitive substring of
 * the name, optionally sorted, and paged. It returns the page as DTOs together with the total
 * count of matching rows.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using MinoLor.Account.Models;
using MinoLor.Account.Models.Domain;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace MinoLor.Account.Api.Controllers
{
    [Authorize]
    [ApiController]
    [Route("api/frmrMedicalStaffPosts")]
    public class FrmrMedicalStaffPostController : ControllerBase
    {
        private readonly AccountContext accountContext;

        public FrmrMedicalStaffPostController(AccountContext accountContext)
        {
            this.accountContext = accountContext;
        }

        [HttpGet]
        public async Task<ActionResult<MetaData<IEnumerable<MinoLor.Account.Models.Dto.FrmrMedicalStaffPostDto>>>> GetFrmrMedicalStaffPosts(string name = "",
            int pageIndex = 0, int pageSize = 10, string sortBy = "")
        {
            IQueryable<FrmrMedicalStaffPost> fr = accountContext.FrmrMedicalStaffPosts.AsQueryable();

            // Both sides are lowercased, so the LIKE pattern %name% matches regardless of case.
            if (!string.IsNullOrWhiteSpace(name)) fr = fr.Where(x => EF.Functions.Like(x.Name.ToLower(), string.Format("%{0}%", name.ToLower())));

            // The count is taken before sorting and paging, so TotalCount covers every filtered
            // row, not just this page.
            var totalCount = await fr.CountAsync();
            if (!string.IsNullOrWhiteSpace(sortBy)) fr = fr.SortBy(sortBy);
            // pageIndex is zero-based: pageIndex 2 with pageSize 10 skips 20 rows and returns rows
            // 21 to 30.
            fr = fr.Skip(pageIndex * pageSize).Take(pageSize);

            var frmrs = await fr.ToListAsync();

            return Ok(new MetaData<IEnumerable<MinoLor.Account.Models.Dto.FrmrMedicalStaffPostDto>>
            {
                Data = Mapster.TypeAdapter.Adapt<IEnumerable<MinoLor.Account.Models.Dto.FrmrMedicalStaffPostDto>>(frmrs),
                TotalCount = totalCount
            });
        }
    }
}
