  using System.Data.Common;
  using System.Data.SqlClient;
  using welmeRen.Service.DiskProvider;
  using welmeRen.Data;
  using welmeRen.Reposite;
  using welmeRen.Model;
  using welmeRen.DTO;
  using welmeRen.Common;

  namespace welmeRen.Service
  {
    public interface IJsonContext
    {
      bool SaveChanges();
      bool Load();
    }
  }
