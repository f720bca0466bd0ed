/*
 * Serves create, read, update, delete and list endpoints under api/users for authorized callers,
 * reading and writing accounts through the Identity UserManager and the AccountContext database
 * context. Listing builds one query from optional filters, counts it, then sorts and pages it, so
 * the total reflects all matches rather than just the page. Single-user reads and updates also
 * cover role membership and the user's medical staff post links, which go through the context
 * directly. Identity failures become exceptions whose message lists each error code and
 * description.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Mapster;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Identity;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using MinoLor.Account.Models.Domain;
using MinoLor.Account.Models.Dto;

namespace MinoLor.Account.Api.Controllers
{
    [Authorize]
    [ApiController]
    [Route("api/users")]
    public class UserController : ControllerBase
    {
        private readonly UserManager<User> userManager;
        private readonly AccountContext accountContext;
        
        public UserController(UserManager<User> userManager, AccountContext accountContext)
        {
            this.userManager = userManager;
            this.accountContext = accountContext;
        }

        [HttpGet]
        public async Task<ActionResult<MetaData<IEnumerable<UserDto>>>> GetUsers(string name = "", string fio = "", int? organizationId = null, 
            int pageIndex = 0, int pageSize = 10, string sortBy = "")
        {
            // Starts from the Identity user query; each filter below narrows it, and nothing runs
            // against the database until CountAsync.
            var users = userManager.Users;

            if (!string.IsNullOrWhiteSpace(name))
            {
                // Case-insensitive substring match on the login name, done by lowering both sides
                // inside a LIKE pattern.
                users = users.Where(x => EF.Functions.Like(x.UserName.ToLower(), $"%{name.ToLower()}%"));
            }
            
            if (!string.IsNullOrWhiteSpace(fio))
            {
                // Each space-separated word adds its own Where, so every word must match, while
                // each word may hit first name, surname or patronymic; "Ivanov Ivan" needs a row
                // matching both "ivanov" and "ivan" somewhere in those three fields.
                var fios = fio.Split(' ');

                foreach (var fioElement in fios)
                {
                    users = users.Where(x => EF.Functions.Like(x.Name.ToLower(), $"%{fioElement.ToLower()}%") 
                                             || EF.Functions.Like(x.Surname.ToLower(), $"%{fioElement.ToLower()}%") 
                                             || EF.Functions.Like(x.Patronymic.ToLower(), $"%{fioElement.ToLower()}%"));
                }
            }

            if (organizationId.HasValue)
            {
                users = users.Where(x => x.OrganizationId == organizationId);
            }

            // Counted after filtering but before sorting and paging, so TotalCount is the number
            // of all matching users, not the size of the returned page.
            var totalCount = await users.CountAsync();

            if (!string.IsNullOrWhiteSpace(sortBy))
            {
                users = users.SortBy(sortBy);
            }

            // pageIndex is zero-based: pageIndex 2 with pageSize 10 skips 20 rows and returns rows
            // 21 to 30.
            users = users.Skip(pageIndex * pageSize).Take(pageSize);

            var queryResult = await users.ToListAsync();

            return Ok(new MetaData<IEnumerable<UserDto>>
            {
                Data = queryResult.Adapt<IEnumerable<UserDto>>(),
                TotalCount = totalCount
            });
        }


        [HttpGet("{id}")]
        public async Task<ActionResult<RegisterUserDto>> GetUserById(string id)
        {
            var user = await userManager.FindByIdAsync(id);

            if (user == null) return NotFound();

            var userRoles = await userManager.GetRolesAsync(user);

            // Posts are fetched through the link table by user id, separately from the Identity
            // lookup, and attached to the DTO together with the role names.
            var frmrs = await accountContext.UserFrmrMedicalStaffPosts
                .Where(x => x.UserId == id)
                .Select(x => x.FrmrMedicalStaffPost).ToListAsync();

            var result = user.Adapt<RegisterUserDto>();
            result.Roles = userRoles;
            result.FrmrMedicalStaffPosts = frmrs.Adapt<IEnumerable<FrmrMedicalStaffPostDto>>();

            return Ok(result);
        }

        [HttpPost]
        public async Task<ActionResult<UserDto>> CreateUser([FromBody] RegisterUserDto registerUserDto)
        {
            // The id is generated here as a new GUID string rather than left to the store.
            var user = new User
            {
                Id = Guid.NewGuid().ToString(),
                UserName = registerUserDto.UserName,
                Email = registerUserDto.Email,
                Name = registerUserDto.Name,
                Surname = registerUserDto.Surname,
                Patronymic = registerUserDto.Patronymic,
                Snils = registerUserDto.Snils,
                OrganizationId = registerUserDto.OrganizationId
            };

            // A blank or missing password creates the account with no password set; otherwise
            // Identity validates and hashes the given one.
            var result = !string.IsNullOrWhiteSpace(registerUserDto.Password) 
                ? (await userManager.CreateAsync(user, registerUserDto.Password)) 
                : (await userManager.CreateAsync(user));

            if (!result.Succeeded)
            {
                // Failures surface as an exception with one "Code: Description" line per Identity
                // error, not as a 400 response.
                throw new Exception(string.Join("\n", result.Errors.Select(x => x.Code + ": " + x.Description)));
            }

            // Roles are assigned only after the user has been created, since AddToRolesAsync works
            // on the stored user.
            var rolesResult = await userManager.AddToRolesAsync(user, registerUserDto.Roles);

            if (!rolesResult.Succeeded)
            {
                throw new Exception(string.Join("\n", rolesResult.Errors.Select(x => x.Code + ": " + x.Description)));
            }

            // Returns 201 with a Location that points at GetUserById for the new id.
            return CreatedAtAction(nameof(GetUserById), new { id = user.Id }, user.Adapt<UserDto>());
        }

        [HttpPut("{id}")]
        public async Task<ActionResult<UserDto>> UpdateUser(string id, [FromBody] RegisterUserDto userDto)
        {
            // Loaded with its post links included, so that replacing the collection further down
            // acts on the tracked existing links.
            var user = await accountContext.Users.Include(x => x.UserFrmrMedicalStaffPosts).FirstOrDefaultAsync(x => x.Id == id);

            if (user == null) return NotFound();

            user.UserName = userDto.UserName;
            user.Email = userDto.Email;
            user.Name = userDto.Name;
            user.Surname = userDto.Surname;
            user.Patronymic = userDto.Patronymic;
            user.Snils = userDto.Snils;
            user.OrganizationId = userDto.OrganizationId;

            var updateUserResult = await userManager.UpdateAsync(user);

            if (!updateUserResult.Succeeded)
            {
                throw new Exception(string.Join("\n", updateUserResult.Errors.Select(x => x.Code + ": " + x.Description)));
            }

            var userRoles = await userManager.GetRolesAsync(user);

            // Only the difference is applied: current {Admin, Doctor} and requested {Doctor,
            // Nurse} give added {Nurse} and removed {Admin}, leaving Doctor untouched.
            var addedRoles = userDto.Roles.Except(userRoles);
            var removedRoles = userRoles.Except(userDto.Roles);

            var addRolesResult = await userManager.AddToRolesAsync(user, addedRoles);
            var removeRolesResult = await userManager.RemoveFromRolesAsync(user, removedRoles);

            // Both role calls run before either result is checked, and errors from both are
            // combined into one message.
            if (!addRolesResult.Succeeded || !removeRolesResult.Succeeded)
            {
                throw new Exception(string.Join("\n", addRolesResult.Errors.Concat(removeRolesResult.Errors).Select(x => x.Code + ": " + x.Description)));
            }

            // The whole link collection is rebuilt from the request, and SaveChangesAsync below
            // persists it.
            user.UserFrmrMedicalStaffPosts = userDto.FrmrMedicalStaffPosts.Select(x => new UserFrmrMedicalStaffPost
            {
                FrmrMedicalStaffPost = x.Adapt<FrmrMedicalStaffPost>(),
                FrmrMedicalStaffPostId = x.Id,
                UserId = user.Id
            }).ToList();

            await accountContext.SaveChangesAsync();

            return CreatedAtAction(nameof(GetUserById), new {id = user.Id}, user.Adapt<UserDto>());
        }

        [HttpDelete("{id}")]
        public async Task<ActionResult> DeleteUser(string id)
        {
            var user = await userManager.FindByIdAsync(id);

            // An unknown id gives 404 before any delete is attempted.
            if (user == null) return NotFound();

            await userManager.DeleteAsync(user);

            return Ok();
        }

    }
}
