/*
 * Identity user with a string key, extended with name parts, SNILS, an optional organization and a
 * list of staff posts.
 */
using Microsoft.AspNetCore.Identity;
using Microsoft.EntityFrameworkCore;
using System.Collections.Generic;

namespace MinoLor.Account.Models.Domain
{
  [Comment("Пользователь")]
  public class User : IdentityUser<string>
  {
    [Comment("Имя")]
    public string Name { get; set; }

    [Comment("Фамилия")]
    public string Surname { get; set; }

    [Comment("Отчество")]
    public string Patronymic { get; set; }

    [Comment("СНИЛС")]
    public string Snils { get; set; }

    /// <summary>
    /// Nullable, so a user may belong to no organization.
    /// </summary>
    [Comment("Идентификатор организации")]
    public int? OrganizationId { get; set; }

    [Comment("Организация")]
    public Organization Organization { get; set; }

    /// <summary>
    /// Join rows, allowing several posts per user.
    /// </summary>
    public List<UserFrmrMedicalStaffPost> UserFrmrMedicalStaffPosts { get; set; }
  }
}
