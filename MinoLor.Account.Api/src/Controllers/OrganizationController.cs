/*
 * Exposes organizations to authorized callers: a filtered, sorted and paged list, lookup by id,
 * creation, full update and deletion. The list combines any non-blank name, OGRN, INN and federal
 * OID filters, each a case-insensitive substring match. The entity's FederalOid and the DTO's OID
 * have different names, so the code copies them by hand in both directions.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using MinoLor.Account.Models;
using MinoLor.Account.Models.Domain;
using MinoLor.Account.Models.Dto;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace MinoLor.Account.Api.Controllers
{
    [Authorize]
    [ApiController]
    [Route("api/organizations")]
    public class OrganizationController : ControllerBase
    {
        private readonly AccountContext accountContext;

        public OrganizationController(AccountContext accountContext)
        {
            this.accountContext = accountContext;
        }

        [HttpGet]
        public async Task<ActionResult<MetaData<IEnumerable<OrganizationDto>>>> GetOrganizations(string name = "",
            string ogrn = "", string inn = "", string federalOid = "", int pageIndex = 0, int pageSize = 10, string sortBy = "")
        {
            IQueryable<Organization> org = accountContext.Organizations.AsQueryable();

            // Each non-blank filter narrows the same query. For example, name "clinic" with inn
            // "77" returns only organizations that match both.
            if (!string.IsNullOrWhiteSpace(name)) org = org.Where(x => EF.Functions.Like(x.Name.ToLower(), string.Format("%{0}%", name.ToLower())));
            if (!string.IsNullOrWhiteSpace(ogrn)) org = org.Where(x => EF.Functions.Like(x.OGRN.ToLower(), string.Format("%{0}%", ogrn.ToLower())));
            if (!string.IsNullOrWhiteSpace(inn)) org = org.Where(x => EF.Functions.Like(x.INN.ToLower(), string.Format("%{0}%", inn.ToLower())));
            if (!string.IsNullOrWhiteSpace(federalOid)) org = org.Where(x => EF.Functions.Like(x.FederalOid.ToLower(), string.Format("%{0}%", federalOid.ToLower())));

            // The count is taken after filtering but before paging, so TotalCount is the full
            // number of matches. pageIndex 1 with pageSize 10 then skips 10 rows.
            var totalCount = await org.CountAsync();
            if (!string.IsNullOrWhiteSpace(sortBy)) org = org.SortBy(sortBy);
            org = org.Skip(pageIndex * pageSize).Take(pageSize);

            var organizations = await org.ToListAsync();

            return Ok(new MetaData<IEnumerable<OrganizationDto>>
            {
                Data = Mapster.TypeAdapter.Adapt<IEnumerable<OrganizationDto>>(organizations),
                TotalCount = totalCount
            });
        }

        [HttpGet("{id}")]
        public async Task<ActionResult<OrganizationDto>> GetOrganizationById(int id)
        {
            var organization = await accountContext.Organizations.FindAsync(id);
            if (organization == null)
            {
                return NotFound();
            }

            var dto = Mapster.TypeAdapter.Adapt<OrganizationDto>(organization);
            // OID has to be filled from FederalOid here because the mapping does not pair the
            // differently named properties.
            dto.OID = organization.FederalOid;
            return Ok(dto);
        }

        [HttpPost]
        public async Task<ActionResult<OrganizationDto>> CreateOrganization([FromBody] OrganizationDto organizationDto)
        {
            // The OGRN must match exactly. The plain Exception reaches the client through the
            // exception middleware as a 500 response carrying this message.
            if (accountContext.Organizations.Any(x => x.OGRN == organizationDto.OGRN)) throw new Exception("Организация с указанным ОГРН уже существует");
            var org = Mapster.TypeAdapter.Adapt<Organization>(organizationDto);
            org.FederalOid = organizationDto.OID;

            // The entity is staged and then saved. Its Id, read after the save, builds the
            // Location link to GetOrganizationById.
            await accountContext.Organizations.AddAsync(org);
            await accountContext.SaveChangesAsync();

            return CreatedAtAction(nameof(GetOrganizationById), new { id = org.Id }, Mapster.TypeAdapter.Adapt<OrganizationDto>(org));
        }

        [HttpPut("{id}")]
        public async Task<ActionResult<OrganizationDto>> UpdateOrganization(int id,
            [FromBody] OrganizationDto organizationDto)
        {
            // Every scalar field comes from the request. The route id overrides any Id in the
            // body, so the key matches the tracked row.
            var org = Mapster.TypeAdapter.Adapt<Organization>(organizationDto);
            org.FederalOid = organizationDto.OID;
            org.Id = id;
            var oldOrganization = await accountContext.Organizations.FindAsync(id);
            if (oldOrganization == null) return NotFound();
            // SetValues copies all matching properties onto the tracked entity. A field left out
            // of the request body therefore overwrites the stored value with its default.
            accountContext.Entry(oldOrganization).CurrentValues.SetValues(org);
            await accountContext.SaveChangesAsync();

            return CreatedAtAction(nameof(GetOrganizationById), new { id = org.Id }, Mapster.TypeAdapter.Adapt<OrganizationDto>(org));
        }

        [HttpDelete("{id}")]
        public async Task<ActionResult> DeleteOrganization(int id)
        {
            var organization = await accountContext.Organizations.FindAsync(id);
            if (organization == null) return NotFound();
            // Remove only marks the entity as deleted. Nothing reaches the database until
            // SaveChangesAsync runs.
            accountContext.Organizations.Remove(organization);
            await accountContext.SaveChangesAsync();
            return Ok();
        }
    }
}
