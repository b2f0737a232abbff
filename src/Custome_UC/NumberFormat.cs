using System;

namespace Custome_UC
{
    /// <summary>
    /// Форматы отображения чисел
    /// </summary>
    public enum NumberFormat
    {
        /// <summary>
        /// В виде строки
        /// </summary>
        Text,
        /// <summary>
        /// В десятичном формате
        /// </summary>
        Decimal,
        /// <summary>
        /// В шестнадцатиричном
        /// </summary>
        Hexadecimal

    }

}
