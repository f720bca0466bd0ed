/*
 * Exposes REST endpoints to list, create, replace, toggle and delete scanner settings that belong
 * to the user id taken from the route. Every action filters or stamps rows by that user id, so a
 * setting id that belongs to another user is treated as missing and yields NotFound. Entities are
 * converted from request DTOs with Mapster's Adapt and back to DTOs with AdaptToDto before being
 * returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using MinoLor.Account.Models.Domain;
using MinoLor.Account.Models.Dto;

namespace MinoLor.Account.Api.Controllers
{
    [ApiController, Authorize]
    [Route("api/users/{userId}/scannerSettings")]
    public class UserScannerSettingController : ControllerBase
    {
        private readonly AccountContext accountContext;

        public UserScannerSettingController(AccountContext accountContext)
        {
            this.accountContext = accountContext;
        }

        [HttpGet]
        public async Task<ActionResult<MetaData<IEnumerable<ScannerSettingDto>>>> GetScannerSettings(string userId, bool? active)
        {
            var whereQuery = accountContext.ScannerSettings.Where(x => x.UserId == userId);
            // When active is null no second filter is added, so every setting of the user is
            // returned.
            if (active.HasValue) whereQuery = whereQuery.Where(x => x.Active == active);
            var result = await whereQuery.ToListAsync();
            return Ok(new MetaData<IEnumerable<ScannerSettingDto>>
            {
                TotalCount = result.Count,
                Data = result.Select(x => x.AdaptToDto())
            });
        }

        [HttpPost]
        public async Task<ActionResult<ScannerSettingDto>> AddScannerSetting(string userId, [FromBody]ScannerSettingDto scannerSettingDto)
        {
            var scannerSetting = Mapster.TypeAdapter.Adapt<ScannerSetting>(scannerSettingDto);
            // The route user id overrides any user id in the body, so a setting is always created
            // for the route's user.
            scannerSetting.UserId = userId;

            await accountContext.ScannerSettings.AddAsync(scannerSetting);
            await accountContext.SaveChangesAsync();
            return Ok(scannerSetting.AdaptToDto());
        }
        [HttpPut("{scannerSettingId}")]
        public async Task<ActionResult<ScannerSettingDto>> UpdateScannerSetting(string userId, int scannerSettingId, [FromBody]ScannerSettingDto scannerSettingDto)
        {
            var scannerSetting = Mapster.TypeAdapter.Adapt<ScannerSetting>(scannerSettingDto);
            var scannerSettingFromDb = await accountContext.ScannerSettings.FirstOrDefaultAsync(x => x.UserId == userId && x.Id == scannerSettingId);
            if (scannerSettingFromDb == null) return NotFound();
            // Id and UserId are copied from the stored row so SetValues keeps the key and owner;
            // all other copied values come from the body, so the body replaces the stored values
            // rather than patching them.
            scannerSetting.Id = scannerSettingFromDb.Id;
            scannerSetting.UserId = scannerSettingFromDb.UserId;
            accountContext.Entry(scannerSettingFromDb).CurrentValues.SetValues(scannerSetting);
            await accountContext.SaveChangesAsync();
            // The response is built from the adapted object, not from the tracked entity.
            return Ok(scannerSetting.AdaptToDto());
        }
        [HttpPut("{scannerSettingId}/active")]
        public async Task<ActionResult<ScannerSettingActiveDto>> UpdateScannerSettingActive(string userId, int scannerSettingId, [FromBody]ScannerSettingActiveDto scannerSettingActive)
        {
            var scannerSettings = await accountContext.ScannerSettings.Where(x => x.UserId == userId).ToListAsync();
            // Other settings are cleared before the target is looked up; a NotFound returns before
            // SaveChangesAsync, so nothing is written. Example: settings 1, 2 and 3 with id 2 and
            // Active true leave only 2 active; Active false leaves none active.
            foreach (var item in scannerSettings.Where(x => x.Id != scannerSettingId))
            {
                item.Active = false;
            }
            var scannerSetting = scannerSettings.FirstOrDefault(x => x.Id == scannerSettingId);
            if (scannerSetting == null) return NotFound();
            scannerSetting.Active = scannerSettingActive.Active;
            accountContext.ScannerSettings.UpdateRange(scannerSettings);
            await accountContext.SaveChangesAsync();

            // The request body is echoed back unchanged.
            return Ok(scannerSettingActive);
        }

        [HttpDelete("{scannerSettingId}")]
        public async Task<ActionResult<ScannerSettingActiveDto>> DeleteScannerSetting(string userId, int scannerSettingId)
        {
            var scannerSetting = await accountContext.ScannerSettings.FirstOrDefaultAsync(x=>x.UserId==userId && x.Id== scannerSettingId);
            if (scannerSetting == null) return NotFound();
            accountContext.ScannerSettings.Remove(scannerSetting);
            await accountContext.SaveChangesAsync();
            return Ok();
        }
    }
}
