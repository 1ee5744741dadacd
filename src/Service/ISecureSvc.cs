  /*
   * Declares string encryption and decryption, each with and without an explicit password.
   */
  namespace welmeRen.Service
  {
    public interface ISecureSvc
    {
      string Encrypt(string input);
      string Decrypt(string input);

      string Decrypt(string cipherText, string Password);
      string Encrypt(string clearText, string Password);
    }
  }
