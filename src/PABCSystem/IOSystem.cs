/*
 * Declares the console input and output contract: peeking at and reading single characters,
 * reading typed values through ref overloads, and consuming line ends.
 */
namespace PABCSystem
{
    public interface IOSystem
    {
        int Peek();

        char read_symbol();
        
        void Read(ref int x);
        void Read(ref double x);
        void Read(ref char x);
        void Read(ref string x);
        void Read(ref byte x);
        void Read(ref sbyte x);
        void Read(ref short x);
        void Read(ref ushort x);
        void Read(ref uint x);
        void Read(ref long x);
        void Read(ref ulong x);
        void Read(ref float x);
        void Read(ref bool x);
        
        void readln();
        
        /// <summary>
        /// Output takes any object, a raw pointer or a bare newline.
        /// </summary>
        void write(object obj);
        
        unsafe void write(void* p);
        
        void writeln();
    }
}
