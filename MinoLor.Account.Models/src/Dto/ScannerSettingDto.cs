/*
 * Output shape of a scanner setting; Data holds the parsed JSON object or null.
 */
using MinoLor.Account.Models.Domain;

namespace MinoLor.Account.Models.Dto
{
  public class ScannerSettingDto
  {
    public int Id { get; set; }

    public object Data { get; set; }

    public bool Active { get; set; }

    public string UserId { get; set; }
  }
}
