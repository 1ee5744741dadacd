  using welmeRen.Reposite;
  using System.Data.SqlClient;

  namespace welmeRen.Service
  {
      internal interface ITableService
      {
          void InitTable();
      }
  }
