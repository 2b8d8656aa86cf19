/*
 * Extension methods that check config values and throw ValidationException, or its
 * ValidationNullException subclass, on the first failed rule. They return normally when the value
 * passes. Config objects and collections of them are validated recursively by calling each
 * element's Validate. The optional name, where a message uses it, replaces a default type label.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brivabex.Protocol.Utils
{
    public static class ValidationExtensions
    {
        /// <summary>
        /// A null config throws ValidationNullException named with the interface's full name.
        /// Otherwise the config's own Validate runs, so nested failures propagate from here.
        /// </summary>
        public static void ValidateNotNull(this DataConfig.IConfg config, string name = null)
        {
            if (config == null)
                throw new ValidationNullException(name ?? typeof(DataConfig.IConfg).FullName);
            config.Validate();
        }

        public static void ValidateNotEmpty(this string value, string name = null)
        {
            if (string.IsNullOrEmpty(value))
                throw new ValidationNullException(name ?? "string");
        }

        /// <summary>
        /// A null or zero-length array throws ValidationException. A null or empty element throws
        /// the ValidationNullException subclass.
        /// </summary>
        public static void ValidateNotEmpty(this string[] array, string name = null)
        {
            if (array == null || array.Length == 0)
                throw new ValidationException(string.Format("{0} 不能为空", name ?? "string[]"));

            if (array.Any(s => string.IsNullOrEmpty(s)))
                throw new ValidationNullException(string.Format("{0} 不能为空", name ?? "string[]"));
        }

        public static void ValidateNotEmpty(this uint[] array, string name = null)
        {
            if (array == null || array.Length == 0)
                throw new ValidationException(string.Format("{0} 不能为空", name ?? "uint[]"));
        }

        /// <summary>
        /// Throws when the sequence is null or has no items. Otherwise Validate runs on every
        /// element in order, and the first failure stops the loop.
        /// </summary>
        public static void ValidateNotEmpty<T>(this IEnumerable<T> values, string name = null)
            where T : class, DataConfig.IConfg
        {
            if (values == null || !values.Any())
                throw new ValidationException(string.Format("{0} 不能为空", name ?? typeof(T).Name+"[]"));
            foreach (var v in values)
                v.Validate();
        }

        /// <summary>
        /// The message shows the value and the enum type name rather than name. Enum.IsDefined
        /// returns false for undeclared flag combinations and throws ArgumentException for non-enum
        /// types such as int.
        /// </summary>
        public static void ValidateIsDefined<T>(this T value, string name = null)
            where T: struct, IConvertible
        {
            if (!Enum.IsDefined(typeof(T), value))
                throw new ValidationException(string.Format("{0} is not defined in '{1}'", value, typeof(T).Name));
        }

        /// <summary>
        /// A null or empty array fails before any element is checked. After that, each element must
        /// be a declared member of T.
        /// </summary>
        public static void ValidateIsDefined<T>(this T[] array, string name = null)
            where T : struct
        {
            if (array == null || array.Length == 0)
                throw new ValidationException(string.Format("{0} 不能为空", name ?? "DataConfig.IConfg[]"));
            foreach(var v in array)
            {
                if (!Enum.IsDefined(typeof(T), v))
                    throw new ValidationException(string.Format("{0} is not defined in '{1}'", v, typeof(T).Name));
            }
        }

        /// <summary>
        /// Null or empty fails first with ValidationNullException, so an expected length of 0 can
        /// never pass. With length 3 and two items, ValidationException is thrown.
        /// </summary>
        public static void ValidateLength(this uint[] array, int length, string name = null)
        {
            if (array == null || array.Length == 0)
                throw new ValidationNullException(name ?? typeof(uint[]).FullName);
            if (array.Length != length)
                throw new ValidationException(string.Format("Length of '{0}' must be {1}", name ?? array.GetType().FullName, length));
        }

        /// <summary>
        /// Applies the same null and length checks as the uint version, then requires that every
        /// element is non-empty.
        /// </summary>
        public static void ValidateLength(this string[] array, int length, string name = null)
        {
            if (array == null || array.Length == 0)
                throw new ValidationNullException(name ?? "string");
            if (array.Length != length)
                throw new ValidationException(string.Format("Length of '{0}' must be {1}", name ?? array.GetType().FullName, length));
            foreach (var value in array)
            {
                if (string.IsNullOrEmpty(value))
                    throw new ValidationNullException(name ?? "string");
            }
        }

        /// <summary>
        /// Each sign check below throws ValidationException when the value breaks its rule, and the
        /// message names the rule that failed.
        /// </summary>
        public static void ValidateNotZero(this int value, string name = null)
        {
            if (value == 0)
                throw new ValidationException(string.Format("{0} 不能为 0", name ?? "int"));
        }

        public static void ValidateNotZero(this uint value, string name = null)
        {
            if (value == 0)
                throw new ValidationException(string.Format("{0} 不能为 0", name ?? "uint"));
        }

        /// <summary>
        /// The float checks compare with 0, and NaN compares false, so NaN passes this check and
        /// all the other float sign checks.
        /// </summary>
        public static void ValidateNotZero(this float value, string name = null)
        {
            if (value == 0)
                throw new ValidationException(string.Format("{0} 不能为 0", name ?? "float"));
        }

        /// <summary>
        /// Zero fails this check but passes ValidateGreaterThanOrEqualToZero.
        /// </summary>
        public static void ValidateGreaterThanZero(this int value, string name = null)
        {
            if (value <= 0)
                throw new ValidationException(string.Format("{0} 不能为 <= 0", name ?? "int"));
        }

        public static void ValidateGreaterThanZero(this float value, string name = null)
        {
            if (value <= 0)
                throw new ValidationException(string.Format("{0} 不能为 <= 0", name ?? "float"));
        }

        public static void ValidateGreaterThanOrEqualToZero(this int value, string name = null)
        {
            if (value < 0)
                throw new ValidationException(string.Format("{0} 不能为 < 0", name ?? "int"));
        }

        public static void ValidateGreaterThanOrEqualToZero(this float value, string name = null)
        {
            if (value < 0)
                throw new ValidationException(string.Format("{0} 不能为 < 0", name ?? "float"));
        }

        /// <summary>
        /// Zero fails this check but passes ValidateLessThanOrEqualToZero.
        /// </summary>
        public static void ValidateLessThanZero(this int value, string name = null)
        {
            if (value >= 0)
                throw new ValidationException(string.Format("{0} 不能为 >= 0", name ?? "int"));
        }

        public static void ValidateLessThanZero(this float value, string name = null)
        {
            if (value >= 0)
                throw new ValidationException(string.Format("{0} 不能为 >= 0", name ?? "float"));
        }

        public static void ValidateLessThanOrEqualToZero(this int value, string name = null)
        {
            if (value > 0)
                throw new ValidationException(string.Format("{0} 不能为 > 0", name ?? "int"));
        }

        public static void ValidateLessThanOrEqualToZero(this float value, string name = null)
        {
            if (value > 0)
                throw new ValidationException(string.Format("{0} 不能为 > 0", name ?? "float"));
        }

        /// <summary>
        /// Both bounds are inclusive, and max is checked first. With min 0 and max 1, the value 1
        /// passes and 1.01 throws. If min is greater than max, every value throws.
        /// </summary>
        public static void ValidateInRange(this float value, float min, float max, string name = null)
        {
            if (value > max)
                throw new ValidationException(string.Format("{0} 不能为 > {1}", name ?? "float", max));
            if (value < min)
                throw new ValidationException(string.Format("{0} 不能为 < {1}", name ?? "float", min));
        }
    }
}
