/*
 * Seeds the three table-status rows with fixed ids from Constants, adding only the missing ones,
 * then saves through the injected context.
 */
using System.Linq;
using welmeRen.Common;
using welmeRen.Model;

namespace welmeRen.Service
{
	internal class TableService : ITableService
	{
		private readonly LocalEntities _ctx;

		public TableService(LocalEntities ctx)
		{
			_ctx = ctx;
		}

		public void InitTable()
		{
			ThemTrangThai(Constants.TTB_R, "Rỗng");
			ThemTrangThai(Constants.TTB_CK, "Có khách");
			ThemTrangThai(Constants.TTB_DTT, "Đã thanh toán");
			_ctx.SaveChanges();
		}

		/// <summary>
		/// Checks by id only, so InitTable can be rerun. Existing rows keep their current name.
		/// </summary>
		private void ThemTrangThai(int id, string ten)
		{
			if (!_ctx.ddhl_TrangThaiBan.Any(e => e.Id == id))
			{
				_ctx.ddhl_TrangThaiBan.Add(new ddhl_TrangThaiBan { Id = id, Ten = ten });
			}
		}
	}
}
