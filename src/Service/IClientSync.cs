  /*
   * Request methods return void, and the interface's only way of reporting back is its
   * EventHandler<SyncEventArg> events. Subscribe to the matching event before calling a request
   * method.
   */
  using System;

  namespace welmeRen.Service
  {
    public interface IClientSync
    {
      void Login(string email, string password);
      event EventHandler<SyncEventArg> LoginEvent;
      event EventHandler<SyncEventArg> LayDuLieuEvent;

      event EventHandler<SyncEventArg> LayThongTinBanDauEvent;
      event EventHandler<SyncEventArg> LayThongTinDongBoEvent;
      event EventHandler<SyncEventArg> DayDuLieuEvent;
      event EventHandler<SyncEventArg> KiemTraCapNhatEvent;
      event EventHandler<SyncEventArg> LayThongTinDangKyEvent;
      event EventHandler<SyncEventArg> LayThayDoiEvent;

      void LayThongTinBanDau(string email);
      void LayThongTinDongBo(Guid id);
      void DayDuLieu();
      void KiemTraCapNhat();
      void LayThongTinDangKy(Guid id);
      void LayThayDoi(Guid id, DateTime lastcommit);
    }
  }
