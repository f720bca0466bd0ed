/*
 * Empty subclass of the Identity user claim with a string user key.
 */
using Microsoft.AspNetCore.Identity;
using Microsoft.EntityFrameworkCore;

namespace MinoLor.Account.Models.Domain
{
  public class UserClaim : IdentityUserClaim<string>
  {
  }
}
