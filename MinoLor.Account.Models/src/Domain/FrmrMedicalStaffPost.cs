/*
 * Entity for a reference list of posts, each with a numeric code and a name, linked to users
 * through UserFrmrMedicalStaffPost.
 */
using Microsoft.EntityFrameworkCore;

namespace MinoLor.Account.Models.Domain
{
  [Comment("Федеральный справочник должностей")]
  public class FrmrMedicalStaffPost
  {
    [Comment("Идентификатор")]
    public int Id { get; set; }

    [Comment("Код должности")]
    public int Code { get; set; }

    [Comment("Наименование должности")]
    public string Name { get; set; }
  }
}
