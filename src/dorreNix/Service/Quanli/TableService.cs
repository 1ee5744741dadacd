namespace welmeRen.Service
{
	internal class TableService : ITableService
	{
		private readonly Model.LocalEntities _ctx;

		public TableService(Model.LocalEntities ctx)
		{
			_ctx = ctx;
		}
	}
}
