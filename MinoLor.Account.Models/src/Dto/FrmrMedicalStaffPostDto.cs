/*
 * Transfer shape mirroring the post entity's id, numeric code and name.
 */
using Microsoft.EntityFrameworkCore;

namespace MinoLor.Account.Models.Dto
{
  public class FrmrMedicalStaffPostDto
  {
    public int Id { get; set; }

    public int Code { get; set; }

    public string Name { get; set; }
  }
}
