-- Stand-in for the Oracle server: what the project's SQL expects of Oracle, on PostgreSQL.
CREATE OR REPLACE VIEW public.dual AS SELECT 'X'::varchar AS dummy;

-- Oracle converts a date given to TO_DATE to text and back, so the date itself comes back.
CREATE OR REPLACE FUNCTION public.to_date(value timestamp, format text) RETURNS date
    LANGUAGE sql IMMUTABLE AS $$ SELECT value::date $$;

CREATE OR REPLACE FUNCTION public.sys_context(namespace text, parameter text) RETURNS text
    LANGUAGE sql STABLE AS $$
    SELECT CASE upper(parameter)
               WHEN 'IP_ADDRESS' THEN host(inet_client_addr())
               WHEN 'MODULE' THEN current_setting('application_name')
           END $$;

CREATE OR REPLACE FUNCTION public.userenv(parameter text) RETURNS text
    LANGUAGE sql STABLE AS $$
    SELECT CASE upper(parameter) WHEN 'TERMINAL' THEN current_setting('oracle.terminal', true) END $$;

-- Oracle compares a number with LIKE as text.
CREATE OR REPLACE FUNCTION public.numeric_like(value numeric, pattern text) RETURNS boolean
    LANGUAGE sql IMMUTABLE AS $$ SELECT value::text LIKE pattern $$;
DROP OPERATOR IF EXISTS public.~~ (numeric, text);
CREATE OPERATOR public.~~ (LEFTARG = numeric, RIGHTARG = text, FUNCTION = public.numeric_like);
GRANT SELECT ON public.dual TO PUBLIC;
