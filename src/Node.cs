/*
 * Node holding an id plus male and female Node links; the parameterless constructor leaves all
 * three null.
 */
namespace ZalvoDex
{
    public class Node
    {
        public string id;
        public Node male;
        public Node female;
        public Node()
        {

        }
        public Node(string _id , Node _male , Node _female)
        {
            id = _id;
            male = _male;
            female = _female;
        }

    }
}
