  /*
   * Internal interface with one parameterless void member, visible only inside its assembly.
   */
  namespace welmeRen.Service
  {
      internal interface ITableService
      {
          void InitTable();
      }
  }
