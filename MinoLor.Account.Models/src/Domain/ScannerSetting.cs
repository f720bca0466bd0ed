/*
 * Entity storing a user's scanner setting as JSON text with an active flag.
 */
using Mapster;
using Microsoft.AspNetCore.Identity;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json.Linq;
using MinoLor.Account.Models.Dto;

namespace MinoLor.Account.Models.Domain
{
  [Comment("Настройки сканера")]
  public class ScannerSetting
  {
    [Comment("Идентификатор")]
    public int Id { get; set; }

    [Comment("Значение настройки")]
    public string Data { get; set; }

    [Comment("Признак активности настройки")]
    public bool Active { get; set; }

    [Comment("Идентификатор пользователя")]
    public string UserId { get; set; }
    public User User { get; set; }

    public ScannerSettingDto AdaptToDto()
    {
      var dto = this.Adapt<ScannerSettingDto>();
      // Whatever Adapt put in Data is replaced with a parsed JObject; null stays null, and text
      // that is not a JSON object makes JObject.Parse throw.
      dto.Data = this.Data != null ? JObject.Parse(this.Data) : null;
      return dto;
    }
  }
}
