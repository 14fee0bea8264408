/*
 * Steps through text pieces that alternate between normal text and subscript. The subscript flag
 * comes from the piece's position and from m_SubscriptFirst. The index starts before the first
 * piece, and MoveNext resets it after the last, so the same object can be enumerated again.
 */
namespace Telbetor
{
    public class TextWithSubscripts
    {
        //------ private fields ------
        private string[] m_Texts;

        private bool m_SubscriptFirst;

        private bool m_Subscript;

        private int m_Index = -1;

        //------ public methods ------
        public TextWithSubscripts(string text, string subscriptText)
        {
            // A null or empty subscript leaves a single piece, so MoveNext succeeds only once.
            if (subscriptText != null && subscriptText.Length > 0)
            {
                m_Texts = new string[] { text, subscriptText };
            }
            else
            {
                m_Texts = new string[] { text };
            }
        }

        public TextWithSubscripts(string[] texts)
        {
            m_Texts = texts;
        }

        public TextWithSubscripts(string[] texts, bool subscriptFirst)
        {
            m_Texts = texts;
            m_SubscriptFirst = subscriptFirst;
        }

        public void Reset()
        {
            m_Index = -1;
        }

        public bool MoveNext()
        {
            if (++m_Index < m_Texts.Length)
            {
            // With subscriptFirst false, the default, index 0 is normal and 1 is subscript; with
            // true the two are swapped.
            bool tmpSubscript = (m_Index % 2) == 0;
                m_Subscript = m_SubscriptFirst ? tmpSubscript : !tmpSubscript;
                return true;
            }
            else
            {
                // After the reset, reading Current before the next MoveNext indexes -1 and throws.
                m_Index = -1;
            }
            return false;
        }

        public string Current
        {
            get
            {
                return m_Texts[m_Index];
            }
        }

        public bool Subscript
        {
            get
            {
                return m_Subscript;
            }
        }
    }
}
