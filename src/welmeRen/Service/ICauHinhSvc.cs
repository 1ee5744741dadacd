  using welmeRen.DTO;
  using welmeRen.Model;
  using welmeRen.Reposite;
  using welmeRen.Binding;
  using System.Media;


  namespace welmeRen.Service
  {
    public interface ICauHinhSvc
    {
      void KhoiTao();
    }
  }
