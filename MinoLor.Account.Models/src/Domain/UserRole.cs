/*
 * Join row between a user and a role, both keyed by string.
 */
using Microsoft.AspNetCore.Identity;
using Microsoft.EntityFrameworkCore;

namespace MinoLor.Account.Models.Domain
{
  [Comment("Связь пользователя и роли")]
  public class UserRole : IdentityUserRole<string>
  {
  }
}
