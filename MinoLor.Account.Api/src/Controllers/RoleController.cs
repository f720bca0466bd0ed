/*
 * Manages identity roles through RoleManager for authorized callers: it lists all roles, fetches
 * one by id, creates, renames and deletes. When RoleManager reports a failed create or update, the
 * code throws a plain Exception, and the exception middleware returns that text with status 500.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Identity;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using MinoLor.Account.Models.Domain;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace MinoLor.Account.Api.Controllers
{
    [ApiController, Authorize]
    [Route("api/roles")]
    public class RoleController : ControllerBase
    {
        private readonly RoleManager<Role> roleManager;

        public RoleController(RoleManager<Role> roleManager)
        {
            this.roleManager = roleManager;
        }

        [HttpGet]
        public async Task<ActionResult<IEnumerable<Models.Dto.RoleDto>>> GetRoles()
        {
            // Loads every role without paging.
            var roles = await roleManager.Roles.ToListAsync();
            var roleDtos = Mapster.TypeAdapter.Adapt<IEnumerable<Models.Dto.RoleDto>>(roles);
            return Ok(roleDtos);
        }

        [HttpGet("{id}")]
        public async Task<ActionResult<Models.Dto.UserDto>> GetRoleById(string id)
        {
            var role = await roleManager.FindByIdAsync(id);
            if (role == null)
            {
                return NotFound();
            }
            return Ok(Mapster.TypeAdapter.Adapt<Models.Dto.RoleDto>(role));
        }

        [HttpPost]
        public async Task<ActionResult<IEnumerable<Models.Dto.RoleDto>>> PostRole([FromBody] Role role)
        {
            // A fresh GUID string replaces any Id sent in the body, so the client cannot choose
            // the key.
            role.Id = Guid.NewGuid().ToString();
            var result = await roleManager.CreateAsync(role);
            if (!result.Succeeded)
            {
                // Each IdentityError becomes one "Code: Description" line, so two errors produce
                // two lines joined by a newline.
                throw new Exception(string.Join("\n", result.Errors.Select(x => x.Code + ": " + x.Description)));
            }
            return Ok(role);
        }

        [HttpPut("{id}")]
        public async Task<ActionResult<IEnumerable<Models.Dto.RoleDto>>> PutRole(string id, [FromBody] Role role)
        {
            var currentRole = await roleManager.FindByIdAsync(id);
            if (currentRole == null) return NotFound();
            // Only Name is copied from the body; every other stored field of the role keeps its
            // value.
            currentRole.Name = role.Name;
            var result = await roleManager.UpdateAsync(currentRole);
            if (!result.Succeeded)
            {
                throw new Exception(string.Join("\n", result.Errors.Select(x => x.Code + ": " + x.Description)));
            }

            return Ok(role);
        }

        [HttpDelete("{id}")]
        public async Task<ActionResult<IEnumerable<Models.Dto.RoleDto>>> DeleteRole(string id)
        {
            // The response is 200 once the role is found; the result of DeleteAsync does not
            // change the response.
            var role = await roleManager.FindByIdAsync(id);
            if (role == null) return NotFound();
            await roleManager.DeleteAsync(role);
            return Ok();
        }
    }
}
