/*
 * Join entity pairing a User with a FrmrMedicalStaffPost by their keys, giving the many-to-many
 * link between users and posts.
 */
using Microsoft.EntityFrameworkCore;

namespace MinoLor.Account.Models.Domain
{
  [Comment("Организация")]
  public class UserFrmrMedicalStaffPost
  {
    [Comment("Идентификатор пользователя")]
    public string UserId { get; set; }
    
    [Comment("Пользователь")]
    public User User { get; set; }

    [Comment("Идентификатор должности")]
    public int FrmrMedicalStaffPostId { get; set; }
    
    [Comment("Должность")]
    public FrmrMedicalStaffPost FrmrMedicalStaffPost { get; set; }
  }
}
