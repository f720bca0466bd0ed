/*
 * Carries just the active flag of a scanner setting.
 */
using MinoLor.Account.Models.Domain;

namespace MinoLor.Account.Models.Dto
{
  public class ScannerSettingActiveDto
  {
    public bool Active { get; set; }
  }
}
