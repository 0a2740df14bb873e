/*
 * Answers breach questions against an array of cached HIBP breach records by comparing domains.
 * Email lookups take the text after '@' through ExtractDomain, and domain lookups clean URL-like
 * input through NormalizeDomain. Both kinds of lookup then filter with DomainMatches, which
 * normalizes both sides again and accepts equal domains or either one being a subdomain of the
 * other. No state is kept between calls, and each returned Task is already completed.
 */
using WinIdentityInspector.Breaches.Model;

namespace WinIdentityInspector.Breaches
{
    /// <summary>
    /// Provides lookup and analysis for HIBP breach records stored in a local JSON cache.
    /// All methods are synchronous but return Task for potential future async I/O.
    /// </summary>
    public class LocalBreachChecker
    {
        /// <summary>
        /// Returns names only and, unlike the detail lookups, keeps retired breaches. Names are
        /// deduplicated case-insensitively, so "Adobe" and "adobe" give one entry, the first one
        /// seen, and are then sorted with the default string comparer.
        /// </summary>
        public Task<string[]> FindBreachNamesForEmailAsync(string email, HibpBreach[] breaches)
        {
            if (string.IsNullOrWhiteSpace(email))
                throw new ArgumentException("E-Mail-Adresse darf nicht leer sein.", nameof(email));
            if (breaches == null)
                throw new ArgumentNullException(nameof(breaches));

            string? domain = ExtractDomain(email);
            // An address with no usable domain, such as "user@" or "@x.com", yields an empty array
            // rather than an exception.
            if (string.IsNullOrEmpty(domain))
                return Task.FromResult(Array.Empty<string>());

            string[] names = breaches
                .Where(b => !string.IsNullOrEmpty(b.Domain)
                            && DomainMatches(domain, b.Domain))
                .Select(b => b.Name)
                .Where(name => !string.IsNullOrEmpty(name))
                .Distinct(StringComparer.OrdinalIgnoreCase)
                .OrderBy(name => name)
                .ToArray();

            return Task.FromResult(names);
        }

        public Task<Breach[]> FindBreachDetailsForEmailAsync(string email, HibpBreach[] breaches)
        {
            if (string.IsNullOrWhiteSpace(email))
                throw new ArgumentException("E-Mail-Adresse darf nicht leer sein.", nameof(email));
            if (breaches == null)
                throw new ArgumentNullException(nameof(breaches));

            string? domain = ExtractDomain(email);
            if (string.IsNullOrEmpty(domain))
                return Task.FromResult(Array.Empty<Breach>());

            Breach[] results = breaches
                .Where(b => !string.IsNullOrEmpty(b.Domain)
                            && DomainMatches(domain, b.Domain)
                            && !b.IsRetired)
                .Select(Breach.FromHibpBreach)
                .OrderByDescending(b => b.Dates?.Added ?? DateTime.MinValue)
                .ToArray();

            return Task.FromResult(results);
        }

        public Task<Breach[]> FindBreachesForDomainAsync(string domain, HibpBreach[] breaches)
        {
            if (string.IsNullOrWhiteSpace(domain))
                throw new ArgumentException("Domain darf nicht leer sein.", nameof(domain));
            if (breaches == null)
                throw new ArgumentNullException(nameof(breaches));

            domain = NormalizeDomain(domain);
            
            Breach[] results = breaches
                .Where(b => !string.IsNullOrEmpty(b.Domain) 
                           && DomainMatches(domain, b.Domain) 
                           && !b.IsRetired)
                .Select(Breach.FromHibpBreach)
                .OrderByDescending(b => b.Dates?.Added ?? DateTime.MinValue)
                .ToArray();

            return Task.FromResult(results);
        }

        public int CountUniqueDomains(HibpBreach[] breaches)
        {
            if (breaches == null)
                return 0;

            return breaches
                .Where(b => !string.IsNullOrEmpty(b.Domain))
                .Select(b => b.Domain.ToLowerInvariant())
                .Distinct()
                .Count();
        }

        public Breach[] GetRecentBreaches(HibpBreach[] breaches, int limit = 0)
        {
            if (breaches == null)
                return Array.Empty<Breach>();

            var query = breaches
                .Where(b => !b.IsRetired)
                .OrderByDescending(b => b.AddedDate ?? DateTime.MinValue)
                .Select(Breach.FromHibpBreach);

            // A limit of zero or less returns every non-retired breach; sorting uses the raw
            // record's AddedDate before conversion.
            if (limit > 0)
                query = query.Take(limit);

            return query.ToArray();
        }

        /// <summary>
        /// Extracts the domain part of an email address.
        /// </summary>
        private static string? ExtractDomain(string email)
        {
            if (string.IsNullOrWhiteSpace(email))
                return null;

            int atPos = email.IndexOf('@');
            if (atPos <= 0 || atPos >= email.Length - 1)
                return null;

            string domain = email[(atPos + 1)..].Trim().ToLowerInvariant();
            return string.IsNullOrEmpty(domain) ? null : domain;
        }

        /// <summary>
        /// Normalizes various domain formats to just the domain part.
        /// Removes http://, https://, www., and trailing slashes
        /// </summary>
        private static string NormalizeDomain(string domain)
        {
            if (string.IsNullOrWhiteSpace(domain))
                return string.Empty;

            domain = domain.Trim().ToLowerInvariant();

            if (domain.StartsWith("http://"))
                domain = domain[7..];
            else if (domain.StartsWith("https://"))
                domain = domain[8..];

            if (domain.StartsWith("www."))
                domain = domain[4..];

            domain = domain.TrimEnd('/');

            // Cuts off any path, so "example.com/login" becomes "example.com". A slash at index 0
            // is left in place because the check needs slashPos > 0.
            int slashPos = domain.IndexOf('/');
            if (slashPos > 0)
                domain = domain[..slashPos];

            return domain;
        }

        /// <summary>
        /// Domains match examples:
        //  - 'google.com' matches 'google.com'
        //  - 'google.com' matches 'mail.google.com'
        //  - 'mail.google.com' matches 'google.com'
        /// </summary>
        private static bool DomainMatches(string emailDomain, string breachDomain)
        {
            if (string.IsNullOrEmpty(emailDomain) || string.IsNullOrEmpty(breachDomain))
                return false;

            emailDomain = NormalizeDomain(emailDomain);
            breachDomain = NormalizeDomain(breachDomain);

            if (emailDomain.Equals(breachDomain, StringComparison.OrdinalIgnoreCase))
                return true;

            // Requiring the leading dot lets "mail.google.com" match "google.com" while
            // "notgoogle.com" does not.
            if (emailDomain.EndsWith("." + breachDomain, StringComparison.OrdinalIgnoreCase))
                return true;

            // The reverse check lets a breach recorded on a subdomain match a query for its parent
            // domain.
            if (breachDomain.EndsWith("." + emailDomain, StringComparison.OrdinalIgnoreCase))
                return true;

            return false;
        }
    }
}
