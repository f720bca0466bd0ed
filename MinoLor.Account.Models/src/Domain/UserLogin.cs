/*
 * Empty subclass of the Identity external login record, with a string user key.
 */
using Microsoft.AspNetCore.Identity;
using Microsoft.EntityFrameworkCore;

namespace MinoLor.Account.Models.Domain
{
  public class UserLogin : IdentityUserLogin<string>
  {
  }
}
