// Stands in for the WindnTrees.ICRUDS.Standard search object that repositories filter by.
namespace WindnTrees.ICRUDS.Standard
{
    public class SearchInput
    {
        public string key { get; set; }
        public string keyword { get; set; }
        public string signin_userid { get; set; }
        public string signin_password { get; set; }

        public SearchInput()
        {
        }

        public SearchInput(WebInput webInput)
        {
            key = webInput.key;
            keyword = webInput.keyword;
            signin_userid = webInput.signin_userid;
            signin_password = webInput.signin_password;
        }
    }
}
