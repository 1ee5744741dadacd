  /*
   * Declares a single parameterless void operation, so it returns nothing to callers.
   */
  namespace welmeRen.Service
  {
    public interface ICauHinhSvc
    {
      void KhoiTao();
    }
  }
