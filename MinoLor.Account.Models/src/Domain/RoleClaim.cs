/*
 * Empty subclass of the Identity role claim with a string role key.
 */
using Microsoft.AspNetCore.Identity;
using Microsoft.EntityFrameworkCore;

namespace MinoLor.Account.Models.Domain
{
  public class RoleClaim : IdentityRoleClaim<string>
  {
  }
}
