  using System.Data.Common;
  using System.Data.SqlClient;
  using welmeRen.Reposite;
  using welmeRen.Model;
  using welmeRen.Common;

  namespace welmeRen.Service
  {
    public interface IJsonContext
    {
      bool SaveChanges();
      bool Load();
    }
  }
