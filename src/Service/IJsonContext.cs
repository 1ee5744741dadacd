  /*
   * Declares saving and loading, with each operation reporting its outcome as a bool.
   */
  namespace welmeRen.Service
  {
    public interface IJsonContext
    {
      bool SaveChanges();
      bool Load();
    }
  }
