  using welmeRen.Model;
  using welmeRen.Reposite;
  using System.Media;


  namespace welmeRen.Service
  {
    public interface ICauHinhSvc
    {
      void KhoiTao();
    }
  }
