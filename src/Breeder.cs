/*
 * Record of name, surname, phone, email and note; each new instance gets an id from dbHelper.GetID
 * and starts unarchived.
 */
namespace ZalvoDex
{
    public class Breeder
    {
        public string id;
        public bool archived;
        public string name;
        public string surName;
        public string phone;
        public string email;
        public string note;
        public Breeder()
        {
            id = dbHelper.GetID();
            archived = false;
        }


    }
}
